/*
 * Builds one 3D scene as a tree of entities, components and custom nodes, together with an
 * animation whose 138 numbered curves, 0 to 137, are each seeded from one property value of those
 * nodes. The constructor works in fixed phases: it creates every node into its field, attaches
 * transforms, lights, renderers and materials, and links the nodes into a hierarchy. It then
 * writes fixed settings and seeds the curves through Hold, and subscribes Update_Animation last.
 * Hold reads each property's current value and writes it, by reflection, into the six arrays of a
 * numbered curve. The settings therefore have to come before the Hold calls that read them. The
 * static helpers at the end build the cube, leaf, tree and transform-only entities that the
 * constructor reuses.
 */
using Uno.Scenes;

[Uno.Compiler.UxGenerated]
public partial class Scene1: Scene
{
    /// <summary>
    /// Timeline shared by the curves below. The constructor gives it Length 10 and adds it as the
    /// scene's first child. It passes the same instance to the MusicPlayer and subscribes
    /// Update_Animation to its Updated event only after every Hold call has run.
    /// </summary>
    Animation Animation;
    /// <summary>
    /// Curve 0 is the first of 138 curves, numbered 0 to 137. Each curve is six arrays named
    /// Animation_anim_N_time, _left, _right, _easing, _leftTangents and _rightTangents. Hold finds
    /// them by building exactly those strings, so renaming a field breaks the lookup at run time,
    /// not at compile time. Entry k of each array belongs to the same key, and Hold writes one
    /// entry into all six, which keeps their lengths equal. Curves 0 to 2 take X, Y and Z of the
    /// camera position.
    /// </summary>
    double[] Animation_anim_0_time;
    float[] Animation_anim_0_left;
    float[] Animation_anim_0_right;
    int[] Animation_anim_0_easing;
    float[] Animation_anim_0_leftTangents;
    float[] Animation_anim_0_rightTangents;
    double[] Animation_anim_1_time;
    float[] Animation_anim_1_left;
    float[] Animation_anim_1_right;
    int[] Animation_anim_1_easing;
    float[] Animation_anim_1_leftTangents;
    float[] Animation_anim_1_rightTangents;
    double[] Animation_anim_2_time;
    float[] Animation_anim_2_left;
    float[] Animation_anim_2_right;
    int[] Animation_anim_2_easing;
    float[] Animation_anim_2_leftTangents;
    float[] Animation_anim_2_rightTangents;
    /// <summary>
    /// Curves 3 to 5 take X, Y and Z of Camera1Transform.RotationDegrees, because the Float3
    /// overload of Hold called with 3 also writes curves 4 and 5.
    /// </summary>
    double[] Animation_anim_3_time;
    float[] Animation_anim_3_left;
    float[] Animation_anim_3_right;
    int[] Animation_anim_3_easing;
    float[] Animation_anim_3_leftTangents;
    float[] Animation_anim_3_rightTangents;
    double[] Animation_anim_4_time;
    float[] Animation_anim_4_left;
    float[] Animation_anim_4_right;
    int[] Animation_anim_4_easing;
    float[] Animation_anim_4_leftTangents;
    float[] Animation_anim_4_rightTangents;
    double[] Animation_anim_5_time;
    float[] Animation_anim_5_left;
    float[] Animation_anim_5_right;
    int[] Animation_anim_5_easing;
    float[] Animation_anim_5_leftTangents;
    float[] Animation_anim_5_rightTangents;
    /// <summary>
    /// Curves 6, 7 and 8 hold single values of Camera1Camera: field of view in degrees, near plane
    /// and far plane. They are read from the frustum as its constructor left it, because nothing
    /// before the Hold calls assigns them.
    /// </summary>
    double[] Animation_anim_6_time;
    float[] Animation_anim_6_left;
    float[] Animation_anim_6_right;
    int[] Animation_anim_6_easing;
    float[] Animation_anim_6_leftTangents;
    float[] Animation_anim_6_rightTangents;
    double[] Animation_anim_7_time;
    float[] Animation_anim_7_left;
    float[] Animation_anim_7_right;
    int[] Animation_anim_7_easing;
    float[] Animation_anim_7_leftTangents;
    float[] Animation_anim_7_rightTangents;
    double[] Animation_anim_8_time;
    float[] Animation_anim_8_left;
    float[] Animation_anim_8_right;
    int[] Animation_anim_8_easing;
    float[] Animation_anim_8_leftTangents;
    float[] Animation_anim_8_rightTangents;
    /// <summary>
    /// Curves 9 to 14 belong to Transform39 on Scenographyparticles1: curves 9 to 11 hold its
    /// position and curves 12 to 14 its rotation in degrees.
    /// </summary>
    double[] Animation_anim_9_time;
    float[] Animation_anim_9_left;
    float[] Animation_anim_9_right;
    int[] Animation_anim_9_easing;
    float[] Animation_anim_9_leftTangents;
    float[] Animation_anim_9_rightTangents;
    double[] Animation_anim_10_time;
    float[] Animation_anim_10_left;
    float[] Animation_anim_10_right;
    int[] Animation_anim_10_easing;
    float[] Animation_anim_10_leftTangents;
    float[] Animation_anim_10_rightTangents;
    double[] Animation_anim_11_time;
    float[] Animation_anim_11_left;
    float[] Animation_anim_11_right;
    int[] Animation_anim_11_easing;
    float[] Animation_anim_11_leftTangents;
    float[] Animation_anim_11_rightTangents;
    double[] Animation_anim_12_time;
    float[] Animation_anim_12_left;
    float[] Animation_anim_12_right;
    int[] Animation_anim_12_easing;
    float[] Animation_anim_12_leftTangents;
    float[] Animation_anim_12_rightTangents;
    double[] Animation_anim_13_time;
    float[] Animation_anim_13_left;
    float[] Animation_anim_13_right;
    int[] Animation_anim_13_easing;
    float[] Animation_anim_13_leftTangents;
    float[] Animation_anim_13_rightTangents;
    double[] Animation_anim_14_time;
    float[] Animation_anim_14_left;
    float[] Animation_anim_14_right;
    int[] Animation_anim_14_easing;
    float[] Animation_anim_14_leftTangents;
    float[] Animation_anim_14_rightTangents;
    /// <summary>
    /// Curves 15 to 20 are single values: AnimTime of Scenographyparticles1 at 15, then AnimTime,
    /// ball, Threshold, Spacing and amp of ParticleEngine2k1. Curve 19 is written from the literal
    /// 10. Curve 20 holds 1, because amp is set to 1 before Hold reads it.
    /// </summary>
    double[] Animation_anim_15_time;
    float[] Animation_anim_15_left;
    float[] Animation_anim_15_right;
    int[] Animation_anim_15_easing;
    float[] Animation_anim_15_leftTangents;
    float[] Animation_anim_15_rightTangents;
    double[] Animation_anim_16_time;
    float[] Animation_anim_16_left;
    float[] Animation_anim_16_right;
    int[] Animation_anim_16_easing;
    float[] Animation_anim_16_leftTangents;
    float[] Animation_anim_16_rightTangents;
    double[] Animation_anim_17_time;
    float[] Animation_anim_17_left;
    float[] Animation_anim_17_right;
    int[] Animation_anim_17_easing;
    float[] Animation_anim_17_leftTangents;
    float[] Animation_anim_17_rightTangents;
    double[] Animation_anim_18_time;
    float[] Animation_anim_18_left;
    float[] Animation_anim_18_right;
    int[] Animation_anim_18_easing;
    float[] Animation_anim_18_leftTangents;
    float[] Animation_anim_18_rightTangents;
    double[] Animation_anim_19_time;
    float[] Animation_anim_19_left;
    float[] Animation_anim_19_right;
    int[] Animation_anim_19_easing;
    float[] Animation_anim_19_leftTangents;
    float[] Animation_anim_19_rightTangents;
    double[] Animation_anim_20_time;
    float[] Animation_anim_20_left;
    float[] Animation_anim_20_right;
    int[] Animation_anim_20_easing;
    float[] Animation_anim_20_leftTangents;
    float[] Animation_anim_20_rightTangents;
    /// <summary>
    /// Curves 21 to 23 hold the position of Transform44, the transform of SpotLight12. The
    /// SpotLight component itself is kept in no field and no curve is seeded from it.
    /// </summary>
    double[] Animation_anim_21_time;
    float[] Animation_anim_21_left;
    float[] Animation_anim_21_right;
    int[] Animation_anim_21_easing;
    float[] Animation_anim_21_leftTangents;
    float[] Animation_anim_21_rightTangents;
    double[] Animation_anim_22_time;
    float[] Animation_anim_22_left;
    float[] Animation_anim_22_right;
    int[] Animation_anim_22_easing;
    float[] Animation_anim_22_leftTangents;
    float[] Animation_anim_22_rightTangents;
    double[] Animation_anim_23_time;
    float[] Animation_anim_23_left;
    float[] Animation_anim_23_right;
    int[] Animation_anim_23_easing;
    float[] Animation_anim_23_leftTangents;
    float[] Animation_anim_23_rightTangents;
    /// <summary>
    /// Curves 24 and 25 hold AnimTime and timePerText of TextPart1. Curves 26 to 30 follow with
    /// five values of GridController1, and 31 to 33 with three of GridController_Copy, which has no
    /// RingOffsetter or OffsetOffsetter curve.
    /// </summary>
    double[] Animation_anim_24_time;
    float[] Animation_anim_24_left;
    float[] Animation_anim_24_right;
    int[] Animation_anim_24_easing;
    float[] Animation_anim_24_leftTangents;
    float[] Animation_anim_24_rightTangents;
    double[] Animation_anim_25_time;
    float[] Animation_anim_25_left;
    float[] Animation_anim_25_right;
    int[] Animation_anim_25_easing;
    float[] Animation_anim_25_leftTangents;
    float[] Animation_anim_25_rightTangents;
    double[] Animation_anim_26_time;
    float[] Animation_anim_26_left;
    float[] Animation_anim_26_right;
    int[] Animation_anim_26_easing;
    float[] Animation_anim_26_leftTangents;
    float[] Animation_anim_26_rightTangents;
    double[] Animation_anim_27_time;
    float[] Animation_anim_27_left;
    float[] Animation_anim_27_right;
    int[] Animation_anim_27_easing;
    float[] Animation_anim_27_leftTangents;
    float[] Animation_anim_27_rightTangents;
    double[] Animation_anim_28_time;
    float[] Animation_anim_28_left;
    float[] Animation_anim_28_right;
    int[] Animation_anim_28_easing;
    float[] Animation_anim_28_leftTangents;
    float[] Animation_anim_28_rightTangents;
    double[] Animation_anim_29_time;
    float[] Animation_anim_29_left;
    float[] Animation_anim_29_right;
    int[] Animation_anim_29_easing;
    float[] Animation_anim_29_leftTangents;
    float[] Animation_anim_29_rightTangents;
    double[] Animation_anim_30_time;
    float[] Animation_anim_30_left;
    float[] Animation_anim_30_right;
    int[] Animation_anim_30_easing;
    float[] Animation_anim_30_leftTangents;
    float[] Animation_anim_30_rightTangents;
    double[] Animation_anim_31_time;
    float[] Animation_anim_31_left;
    float[] Animation_anim_31_right;
    int[] Animation_anim_31_easing;
    float[] Animation_anim_31_leftTangents;
    float[] Animation_anim_31_rightTangents;
    double[] Animation_anim_32_time;
    float[] Animation_anim_32_left;
    float[] Animation_anim_32_right;
    int[] Animation_anim_32_easing;
    float[] Animation_anim_32_leftTangents;
    float[] Animation_anim_32_rightTangents;
    double[] Animation_anim_33_time;
    float[] Animation_anim_33_left;
    float[] Animation_anim_33_right;
    int[] Animation_anim_33_easing;
    float[] Animation_anim_33_leftTangents;
    float[] Animation_anim_33_rightTangents;
    /// <summary>
    /// Curve 34 holds CubeSpline1.animationtime, which reads 1 because the settings block assigns
    /// that value before Hold runs.
    /// </summary>
    double[] Animation_anim_34_time;
    float[] Animation_anim_34_left;
    float[] Animation_anim_34_right;
    int[] Animation_anim_34_easing;
    float[] Animation_anim_34_leftTangents;
    float[] Animation_anim_34_rightTangents;
    /// <summary>
    /// Curve 35 opens Postproc's run of curves, 35 to 57. It is written from the literal 0, and
    /// curves 36 and 37 hold Alpha and AnimTime. Curve 38 begins OverlayColor, and the next Hold
    /// call starts at 41.
    /// </summary>
    double[] Animation_anim_35_time;
    float[] Animation_anim_35_left;
    float[] Animation_anim_35_right;
    int[] Animation_anim_35_easing;
    float[] Animation_anim_35_leftTangents;
    float[] Animation_anim_35_rightTangents;
    double[] Animation_anim_36_time;
    float[] Animation_anim_36_left;
    float[] Animation_anim_36_right;
    int[] Animation_anim_36_easing;
    float[] Animation_anim_36_leftTangents;
    float[] Animation_anim_36_rightTangents;
    double[] Animation_anim_37_time;
    float[] Animation_anim_37_left;
    float[] Animation_anim_37_right;
    int[] Animation_anim_37_easing;
    float[] Animation_anim_37_leftTangents;
    float[] Animation_anim_37_rightTangents;
    double[] Animation_anim_38_time;
    float[] Animation_anim_38_left;
    float[] Animation_anim_38_right;
    int[] Animation_anim_38_easing;
    float[] Animation_anim_38_leftTangents;
    float[] Animation_anim_38_rightTangents;
    double[] Animation_anim_39_time;
    float[] Animation_anim_39_left;
    float[] Animation_anim_39_right;
    int[] Animation_anim_39_easing;
    float[] Animation_anim_39_leftTangents;
    float[] Animation_anim_39_rightTangents;
    double[] Animation_anim_40_time;
    float[] Animation_anim_40_left;
    float[] Animation_anim_40_right;
    int[] Animation_anim_40_easing;
    float[] Animation_anim_40_leftTangents;
    float[] Animation_anim_40_rightTangents;
    /// <summary>
    /// Curves 41, 42 and 43 hold OverlayAlpha, SnowAlpha and OverlayOverlayAlpha as the settings
    /// block left them: 0.5, 0.05 and 0.5. If those assignments moved below the Hold calls, these
    /// curves would take whatever the TextStuff constructor sets instead.
    /// </summary>
    double[] Animation_anim_41_time;
    float[] Animation_anim_41_left;
    float[] Animation_anim_41_right;
    int[] Animation_anim_41_easing;
    float[] Animation_anim_41_leftTangents;
    float[] Animation_anim_41_rightTangents;
    double[] Animation_anim_42_time;
    float[] Animation_anim_42_left;
    float[] Animation_anim_42_right;
    int[] Animation_anim_42_easing;
    float[] Animation_anim_42_leftTangents;
    float[] Animation_anim_42_rightTangents;
    double[] Animation_anim_43_time;
    float[] Animation_anim_43_left;
    float[] Animation_anim_43_right;
    int[] Animation_anim_43_easing;
    float[] Animation_anim_43_leftTangents;
    float[] Animation_anim_43_rightTangents;
    double[] Animation_anim_44_time;
    float[] Animation_anim_44_left;
    float[] Animation_anim_44_right;
    int[] Animation_anim_44_easing;
    float[] Animation_anim_44_leftTangents;
    float[] Animation_anim_44_rightTangents;
    double[] Animation_anim_45_time;
    float[] Animation_anim_45_left;
    float[] Animation_anim_45_right;
    int[] Animation_anim_45_easing;
    float[] Animation_anim_45_leftTangents;
    float[] Animation_anim_45_rightTangents;
    double[] Animation_anim_46_time;
    float[] Animation_anim_46_left;
    float[] Animation_anim_46_right;
    int[] Animation_anim_46_easing;
    float[] Animation_anim_46_leftTangents;
    float[] Animation_anim_46_rightTangents;
    double[] Animation_anim_47_time;
    float[] Animation_anim_47_left;
    float[] Animation_anim_47_right;
    int[] Animation_anim_47_easing;
    float[] Animation_anim_47_leftTangents;
    float[] Animation_anim_47_rightTangents;
    double[] Animation_anim_48_time;
    float[] Animation_anim_48_left;
    float[] Animation_anim_48_right;
    int[] Animation_anim_48_easing;
    float[] Animation_anim_48_leftTangents;
    float[] Animation_anim_48_rightTangents;
    double[] Animation_anim_49_time;
    float[] Animation_anim_49_left;
    float[] Animation_anim_49_right;
    int[] Animation_anim_49_easing;
    float[] Animation_anim_49_leftTangents;
    float[] Animation_anim_49_rightTangents;
    /// <summary>
    /// Curve 50 holds RadialBlur, set to 1 just before. Curves 51 and 52 take Center.X and Center.Y
    /// as one value each. Curves 53 to 57 hold Zoom, Blend, Resolution, Brightness and Inverted.
    /// </summary>
    double[] Animation_anim_50_time;
    float[] Animation_anim_50_left;
    float[] Animation_anim_50_right;
    int[] Animation_anim_50_easing;
    float[] Animation_anim_50_leftTangents;
    float[] Animation_anim_50_rightTangents;
    double[] Animation_anim_51_time;
    float[] Animation_anim_51_left;
    float[] Animation_anim_51_right;
    int[] Animation_anim_51_easing;
    float[] Animation_anim_51_leftTangents;
    float[] Animation_anim_51_rightTangents;
    double[] Animation_anim_52_time;
    float[] Animation_anim_52_left;
    float[] Animation_anim_52_right;
    int[] Animation_anim_52_easing;
    float[] Animation_anim_52_leftTangents;
    float[] Animation_anim_52_rightTangents;
    double[] Animation_anim_53_time;
    float[] Animation_anim_53_left;
    float[] Animation_anim_53_right;
    int[] Animation_anim_53_easing;
    float[] Animation_anim_53_leftTangents;
    float[] Animation_anim_53_rightTangents;
    double[] Animation_anim_54_time;
    float[] Animation_anim_54_left;
    float[] Animation_anim_54_right;
    int[] Animation_anim_54_easing;
    float[] Animation_anim_54_leftTangents;
    float[] Animation_anim_54_rightTangents;
    double[] Animation_anim_55_time;
    float[] Animation_anim_55_left;
    float[] Animation_anim_55_right;
    int[] Animation_anim_55_easing;
    float[] Animation_anim_55_leftTangents;
    float[] Animation_anim_55_rightTangents;
    double[] Animation_anim_56_time;
    float[] Animation_anim_56_left;
    float[] Animation_anim_56_right;
    int[] Animation_anim_56_easing;
    float[] Animation_anim_56_leftTangents;
    float[] Animation_anim_56_rightTangents;
    double[] Animation_anim_57_time;
    float[] Animation_anim_57_left;
    float[] Animation_anim_57_right;
    int[] Animation_anim_57_easing;
    float[] Animation_anim_57_leftTangents;
    float[] Animation_anim_57_rightTangents;
    /// <summary>
    /// Curves 58 to 64 are seeded from TerrainPart1: OffsetGroundColor starts at 58, DarkestColor
    /// is at 61 and VikingskipetColor starts at 62.
    /// </summary>
    double[] Animation_anim_58_time;
    float[] Animation_anim_58_left;
    float[] Animation_anim_58_right;
    int[] Animation_anim_58_easing;
    float[] Animation_anim_58_leftTangents;
    float[] Animation_anim_58_rightTangents;
    double[] Animation_anim_59_time;
    float[] Animation_anim_59_left;
    float[] Animation_anim_59_right;
    int[] Animation_anim_59_easing;
    float[] Animation_anim_59_leftTangents;
    float[] Animation_anim_59_rightTangents;
    double[] Animation_anim_60_time;
    float[] Animation_anim_60_left;
    float[] Animation_anim_60_right;
    int[] Animation_anim_60_easing;
    float[] Animation_anim_60_leftTangents;
    float[] Animation_anim_60_rightTangents;
    double[] Animation_anim_61_time;
    float[] Animation_anim_61_left;
    float[] Animation_anim_61_right;
    int[] Animation_anim_61_easing;
    float[] Animation_anim_61_leftTangents;
    float[] Animation_anim_61_rightTangents;
    double[] Animation_anim_62_time;
    float[] Animation_anim_62_left;
    float[] Animation_anim_62_right;
    int[] Animation_anim_62_easing;
    float[] Animation_anim_62_leftTangents;
    float[] Animation_anim_62_rightTangents;
    double[] Animation_anim_63_time;
    float[] Animation_anim_63_left;
    float[] Animation_anim_63_right;
    int[] Animation_anim_63_easing;
    float[] Animation_anim_63_leftTangents;
    float[] Animation_anim_63_rightTangents;
    double[] Animation_anim_64_time;
    float[] Animation_anim_64_left;
    float[] Animation_anim_64_right;
    int[] Animation_anim_64_easing;
    float[] Animation_anim_64_leftTangents;
    float[] Animation_anim_64_rightTangents;
    /// <summary>
    /// Curves 65 to 82 serve the robot. Transform2 on Headcontroller takes rotation at 65 to 67 and
    /// position at 68 to 70. Transform4 on ArmController takes position at 71 to 73 and rotation at
    /// 74 to 76. Transform180 on Robot takes position at 77 to 79 and rotation at 80 to 82. The
    /// head writes rotation first, while the arm and body write position first.
    /// </summary>
    double[] Animation_anim_65_time;
    float[] Animation_anim_65_left;
    float[] Animation_anim_65_right;
    int[] Animation_anim_65_easing;
    float[] Animation_anim_65_leftTangents;
    float[] Animation_anim_65_rightTangents;
    double[] Animation_anim_66_time;
    float[] Animation_anim_66_left;
    float[] Animation_anim_66_right;
    int[] Animation_anim_66_easing;
    float[] Animation_anim_66_leftTangents;
    float[] Animation_anim_66_rightTangents;
    double[] Animation_anim_67_time;
    float[] Animation_anim_67_left;
    float[] Animation_anim_67_right;
    int[] Animation_anim_67_easing;
    float[] Animation_anim_67_leftTangents;
    float[] Animation_anim_67_rightTangents;
    double[] Animation_anim_68_time;
    float[] Animation_anim_68_left;
    float[] Animation_anim_68_right;
    int[] Animation_anim_68_easing;
    float[] Animation_anim_68_leftTangents;
    float[] Animation_anim_68_rightTangents;
    double[] Animation_anim_69_time;
    float[] Animation_anim_69_left;
    float[] Animation_anim_69_right;
    int[] Animation_anim_69_easing;
    float[] Animation_anim_69_leftTangents;
    float[] Animation_anim_69_rightTangents;
    double[] Animation_anim_70_time;
    float[] Animation_anim_70_left;
    float[] Animation_anim_70_right;
    int[] Animation_anim_70_easing;
    float[] Animation_anim_70_leftTangents;
    float[] Animation_anim_70_rightTangents;
    double[] Animation_anim_71_time;
    float[] Animation_anim_71_left;
    float[] Animation_anim_71_right;
    int[] Animation_anim_71_easing;
    float[] Animation_anim_71_leftTangents;
    float[] Animation_anim_71_rightTangents;
    double[] Animation_anim_72_time;
    float[] Animation_anim_72_left;
    float[] Animation_anim_72_right;
    int[] Animation_anim_72_easing;
    float[] Animation_anim_72_leftTangents;
    float[] Animation_anim_72_rightTangents;
    double[] Animation_anim_73_time;
    float[] Animation_anim_73_left;
    float[] Animation_anim_73_right;
    int[] Animation_anim_73_easing;
    float[] Animation_anim_73_leftTangents;
    float[] Animation_anim_73_rightTangents;
    double[] Animation_anim_74_time;
    float[] Animation_anim_74_left;
    float[] Animation_anim_74_right;
    int[] Animation_anim_74_easing;
    float[] Animation_anim_74_leftTangents;
    float[] Animation_anim_74_rightTangents;
    double[] Animation_anim_75_time;
    float[] Animation_anim_75_left;
    float[] Animation_anim_75_right;
    int[] Animation_anim_75_easing;
    float[] Animation_anim_75_leftTangents;
    float[] Animation_anim_75_rightTangents;
    double[] Animation_anim_76_time;
    float[] Animation_anim_76_left;
    float[] Animation_anim_76_right;
    int[] Animation_anim_76_easing;
    float[] Animation_anim_76_leftTangents;
    float[] Animation_anim_76_rightTangents;
    double[] Animation_anim_77_time;
    float[] Animation_anim_77_left;
    float[] Animation_anim_77_right;
    int[] Animation_anim_77_easing;
    float[] Animation_anim_77_leftTangents;
    float[] Animation_anim_77_rightTangents;
    double[] Animation_anim_78_time;
    float[] Animation_anim_78_left;
    float[] Animation_anim_78_right;
    int[] Animation_anim_78_easing;
    float[] Animation_anim_78_leftTangents;
    float[] Animation_anim_78_rightTangents;
    double[] Animation_anim_79_time;
    float[] Animation_anim_79_left;
    float[] Animation_anim_79_right;
    int[] Animation_anim_79_easing;
    float[] Animation_anim_79_leftTangents;
    float[] Animation_anim_79_rightTangents;
    double[] Animation_anim_80_time;
    float[] Animation_anim_80_left;
    float[] Animation_anim_80_right;
    int[] Animation_anim_80_easing;
    float[] Animation_anim_80_leftTangents;
    float[] Animation_anim_80_rightTangents;
    double[] Animation_anim_81_time;
    float[] Animation_anim_81_left;
    float[] Animation_anim_81_right;
    int[] Animation_anim_81_easing;
    float[] Animation_anim_81_leftTangents;
    float[] Animation_anim_81_rightTangents;
    double[] Animation_anim_82_time;
    float[] Animation_anim_82_left;
    float[] Animation_anim_82_right;
    int[] Animation_anim_82_easing;
    float[] Animation_anim_82_leftTangents;
    float[] Animation_anim_82_rightTangents;
    /// <summary>
    /// Curves 83 to 91 follow Transform19 on Vikingskipet: position at 83 to 85, Scaling starting
    /// at 86 and rotation starting at 89.
    /// </summary>
    double[] Animation_anim_83_time;
    float[] Animation_anim_83_left;
    float[] Animation_anim_83_right;
    int[] Animation_anim_83_easing;
    float[] Animation_anim_83_leftTangents;
    float[] Animation_anim_83_rightTangents;
    double[] Animation_anim_84_time;
    float[] Animation_anim_84_left;
    float[] Animation_anim_84_right;
    int[] Animation_anim_84_easing;
    float[] Animation_anim_84_leftTangents;
    float[] Animation_anim_84_rightTangents;
    double[] Animation_anim_85_time;
    float[] Animation_anim_85_left;
    float[] Animation_anim_85_right;
    int[] Animation_anim_85_easing;
    float[] Animation_anim_85_leftTangents;
    float[] Animation_anim_85_rightTangents;
    double[] Animation_anim_86_time;
    float[] Animation_anim_86_left;
    float[] Animation_anim_86_right;
    int[] Animation_anim_86_easing;
    float[] Animation_anim_86_leftTangents;
    float[] Animation_anim_86_rightTangents;
    double[] Animation_anim_87_time;
    float[] Animation_anim_87_left;
    float[] Animation_anim_87_right;
    int[] Animation_anim_87_easing;
    float[] Animation_anim_87_leftTangents;
    float[] Animation_anim_87_rightTangents;
    double[] Animation_anim_88_time;
    float[] Animation_anim_88_left;
    float[] Animation_anim_88_right;
    int[] Animation_anim_88_easing;
    float[] Animation_anim_88_leftTangents;
    float[] Animation_anim_88_rightTangents;
    double[] Animation_anim_89_time;
    float[] Animation_anim_89_left;
    float[] Animation_anim_89_right;
    int[] Animation_anim_89_easing;
    float[] Animation_anim_89_leftTangents;
    float[] Animation_anim_89_rightTangents;
    double[] Animation_anim_90_time;
    float[] Animation_anim_90_left;
    float[] Animation_anim_90_right;
    int[] Animation_anim_90_easing;
    float[] Animation_anim_90_leftTangents;
    float[] Animation_anim_90_rightTangents;
    double[] Animation_anim_91_time;
    float[] Animation_anim_91_left;
    float[] Animation_anim_91_right;
    int[] Animation_anim_91_easing;
    float[] Animation_anim_91_leftTangents;
    float[] Animation_anim_91_rightTangents;
    /// <summary>
    /// Curve 92 begins the DiffuseColor of DefaultMaterial3, the material on Headcontroller's
    /// MeshRenderer; the next Hold call starts at 95.
    /// </summary>
    double[] Animation_anim_92_time;
    float[] Animation_anim_92_left;
    float[] Animation_anim_92_right;
    int[] Animation_anim_92_easing;
    float[] Animation_anim_92_leftTangents;
    float[] Animation_anim_92_rightTangents;
    double[] Animation_anim_93_time;
    float[] Animation_anim_93_left;
    float[] Animation_anim_93_right;
    int[] Animation_anim_93_easing;
    float[] Animation_anim_93_leftTangents;
    float[] Animation_anim_93_rightTangents;
    double[] Animation_anim_94_time;
    float[] Animation_anim_94_left;
    float[] Animation_anim_94_right;
    int[] Animation_anim_94_easing;
    float[] Animation_anim_94_leftTangents;
    float[] Animation_anim_94_rightTangents;
    /// <summary>
    /// Curves 95 to 97 hold the position of Transform41, the transform of Ground.
    /// </summary>
    double[] Animation_anim_95_time;
    float[] Animation_anim_95_left;
    float[] Animation_anim_95_right;
    int[] Animation_anim_95_easing;
    float[] Animation_anim_95_leftTangents;
    float[] Animation_anim_95_rightTangents;
    double[] Animation_anim_96_time;
    float[] Animation_anim_96_left;
    float[] Animation_anim_96_right;
    int[] Animation_anim_96_easing;
    float[] Animation_anim_96_leftTangents;
    float[] Animation_anim_96_rightTangents;
    double[] Animation_anim_97_time;
    float[] Animation_anim_97_left;
    float[] Animation_anim_97_right;
    int[] Animation_anim_97_easing;
    float[] Animation_anim_97_leftTangents;
    float[] Animation_anim_97_rightTangents;
    /// <summary>
    /// Curve 98 holds FloatNode1.Input. Curves 99 and 100 hold FlickerNode1's Flicker and
    /// Intensity, curve 101 begins its Color and curve 104 holds its Opacity.
    /// </summary>
    double[] Animation_anim_98_time;
    float[] Animation_anim_98_left;
    float[] Animation_anim_98_right;
    int[] Animation_anim_98_easing;
    float[] Animation_anim_98_leftTangents;
    float[] Animation_anim_98_rightTangents;
    double[] Animation_anim_99_time;
    float[] Animation_anim_99_left;
    float[] Animation_anim_99_right;
    int[] Animation_anim_99_easing;
    float[] Animation_anim_99_leftTangents;
    float[] Animation_anim_99_rightTangents;
    double[] Animation_anim_100_time;
    float[] Animation_anim_100_left;
    float[] Animation_anim_100_right;
    int[] Animation_anim_100_easing;
    float[] Animation_anim_100_leftTangents;
    float[] Animation_anim_100_rightTangents;
    double[] Animation_anim_101_time;
    float[] Animation_anim_101_left;
    float[] Animation_anim_101_right;
    int[] Animation_anim_101_easing;
    float[] Animation_anim_101_leftTangents;
    float[] Animation_anim_101_rightTangents;
    double[] Animation_anim_102_time;
    float[] Animation_anim_102_left;
    float[] Animation_anim_102_right;
    int[] Animation_anim_102_easing;
    float[] Animation_anim_102_leftTangents;
    float[] Animation_anim_102_rightTangents;
    double[] Animation_anim_103_time;
    float[] Animation_anim_103_left;
    float[] Animation_anim_103_right;
    int[] Animation_anim_103_easing;
    float[] Animation_anim_103_leftTangents;
    float[] Animation_anim_103_rightTangents;
    double[] Animation_anim_104_time;
    float[] Animation_anim_104_left;
    float[] Animation_anim_104_right;
    int[] Animation_anim_104_easing;
    float[] Animation_anim_104_leftTangents;
    float[] Animation_anim_104_rightTangents;
    /// <summary>
    /// Curve 105 holds NewNodeSwitcher1.CurrentNodeIndex, stored as a float in the left and right
    /// arrays like every other seeded value.
    /// </summary>
    double[] Animation_anim_105_time;
    float[] Animation_anim_105_left;
    float[] Animation_anim_105_right;
    int[] Animation_anim_105_easing;
    float[] Animation_anim_105_leftTangents;
    float[] Animation_anim_105_rightTangents;
    /// <summary>
    /// Curves 106 to 134 belong to the five trees. Tree1 takes 106 to 108 for three settings, 109
    /// to 111 for Transform37's position and 112 to 114 for its rotation. Tree_Copy and Tree_Copy_2
    /// each take three settings and a position, at 115 to 120 and 121 to 126. Tree_Copy_3 takes two
    /// settings and a position at 127 to 131. Tree_Copy_4 takes three settings at 132 to 134 and no
    /// transform curve.
    /// </summary>
    double[] Animation_anim_106_time;
    float[] Animation_anim_106_left;
    float[] Animation_anim_106_right;
    int[] Animation_anim_106_easing;
    float[] Animation_anim_106_leftTangents;
    float[] Animation_anim_106_rightTangents;
    double[] Animation_anim_107_time;
    float[] Animation_anim_107_left;
    float[] Animation_anim_107_right;
    int[] Animation_anim_107_easing;
    float[] Animation_anim_107_leftTangents;
    float[] Animation_anim_107_rightTangents;
    double[] Animation_anim_108_time;
    float[] Animation_anim_108_left;
    float[] Animation_anim_108_right;
    int[] Animation_anim_108_easing;
    float[] Animation_anim_108_leftTangents;
    float[] Animation_anim_108_rightTangents;
    double[] Animation_anim_109_time;
    float[] Animation_anim_109_left;
    float[] Animation_anim_109_right;
    int[] Animation_anim_109_easing;
    float[] Animation_anim_109_leftTangents;
    float[] Animation_anim_109_rightTangents;
    double[] Animation_anim_110_time;
    float[] Animation_anim_110_left;
    float[] Animation_anim_110_right;
    int[] Animation_anim_110_easing;
    float[] Animation_anim_110_leftTangents;
    float[] Animation_anim_110_rightTangents;
    double[] Animation_anim_111_time;
    float[] Animation_anim_111_left;
    float[] Animation_anim_111_right;
    int[] Animation_anim_111_easing;
    float[] Animation_anim_111_leftTangents;
    float[] Animation_anim_111_rightTangents;
    double[] Animation_anim_112_time;
    float[] Animation_anim_112_left;
    float[] Animation_anim_112_right;
    int[] Animation_anim_112_easing;
    float[] Animation_anim_112_leftTangents;
    float[] Animation_anim_112_rightTangents;
    double[] Animation_anim_113_time;
    float[] Animation_anim_113_left;
    float[] Animation_anim_113_right;
    int[] Animation_anim_113_easing;
    float[] Animation_anim_113_leftTangents;
    float[] Animation_anim_113_rightTangents;
    double[] Animation_anim_114_time;
    float[] Animation_anim_114_left;
    float[] Animation_anim_114_right;
    int[] Animation_anim_114_easing;
    float[] Animation_anim_114_leftTangents;
    float[] Animation_anim_114_rightTangents;
    double[] Animation_anim_115_time;
    float[] Animation_anim_115_left;
    float[] Animation_anim_115_right;
    int[] Animation_anim_115_easing;
    float[] Animation_anim_115_leftTangents;
    float[] Animation_anim_115_rightTangents;
    double[] Animation_anim_116_time;
    float[] Animation_anim_116_left;
    float[] Animation_anim_116_right;
    int[] Animation_anim_116_easing;
    float[] Animation_anim_116_leftTangents;
    float[] Animation_anim_116_rightTangents;
    double[] Animation_anim_117_time;
    float[] Animation_anim_117_left;
    float[] Animation_anim_117_right;
    int[] Animation_anim_117_easing;
    float[] Animation_anim_117_leftTangents;
    float[] Animation_anim_117_rightTangents;
    double[] Animation_anim_118_time;
    float[] Animation_anim_118_left;
    float[] Animation_anim_118_right;
    int[] Animation_anim_118_easing;
    float[] Animation_anim_118_leftTangents;
    float[] Animation_anim_118_rightTangents;
    double[] Animation_anim_119_time;
    float[] Animation_anim_119_left;
    float[] Animation_anim_119_right;
    int[] Animation_anim_119_easing;
    float[] Animation_anim_119_leftTangents;
    float[] Animation_anim_119_rightTangents;
    double[] Animation_anim_120_time;
    float[] Animation_anim_120_left;
    float[] Animation_anim_120_right;
    int[] Animation_anim_120_easing;
    float[] Animation_anim_120_leftTangents;
    float[] Animation_anim_120_rightTangents;
    double[] Animation_anim_121_time;
    float[] Animation_anim_121_left;
    float[] Animation_anim_121_right;
    int[] Animation_anim_121_easing;
    float[] Animation_anim_121_leftTangents;
    float[] Animation_anim_121_rightTangents;
    double[] Animation_anim_122_time;
    float[] Animation_anim_122_left;
    float[] Animation_anim_122_right;
    int[] Animation_anim_122_easing;
    float[] Animation_anim_122_leftTangents;
    float[] Animation_anim_122_rightTangents;
    double[] Animation_anim_123_time;
    float[] Animation_anim_123_left;
    float[] Animation_anim_123_right;
    int[] Animation_anim_123_easing;
    float[] Animation_anim_123_leftTangents;
    float[] Animation_anim_123_rightTangents;
    double[] Animation_anim_124_time;
    float[] Animation_anim_124_left;
    float[] Animation_anim_124_right;
    int[] Animation_anim_124_easing;
    float[] Animation_anim_124_leftTangents;
    float[] Animation_anim_124_rightTangents;
    double[] Animation_anim_125_time;
    float[] Animation_anim_125_left;
    float[] Animation_anim_125_right;
    int[] Animation_anim_125_easing;
    float[] Animation_anim_125_leftTangents;
    float[] Animation_anim_125_rightTangents;
    double[] Animation_anim_126_time;
    float[] Animation_anim_126_left;
    float[] Animation_anim_126_right;
    int[] Animation_anim_126_easing;
    float[] Animation_anim_126_leftTangents;
    float[] Animation_anim_126_rightTangents;
    double[] Animation_anim_127_time;
    float[] Animation_anim_127_left;
    float[] Animation_anim_127_right;
    int[] Animation_anim_127_easing;
    float[] Animation_anim_127_leftTangents;
    float[] Animation_anim_127_rightTangents;
    double[] Animation_anim_128_time;
    float[] Animation_anim_128_left;
    float[] Animation_anim_128_right;
    int[] Animation_anim_128_easing;
    float[] Animation_anim_128_leftTangents;
    float[] Animation_anim_128_rightTangents;
    double[] Animation_anim_129_time;
    float[] Animation_anim_129_left;
    float[] Animation_anim_129_right;
    int[] Animation_anim_129_easing;
    float[] Animation_anim_129_leftTangents;
    float[] Animation_anim_129_rightTangents;
    double[] Animation_anim_130_time;
    float[] Animation_anim_130_left;
    float[] Animation_anim_130_right;
    int[] Animation_anim_130_easing;
    float[] Animation_anim_130_leftTangents;
    float[] Animation_anim_130_rightTangents;
    double[] Animation_anim_131_time;
    float[] Animation_anim_131_left;
    float[] Animation_anim_131_right;
    int[] Animation_anim_131_easing;
    float[] Animation_anim_131_leftTangents;
    float[] Animation_anim_131_rightTangents;
    double[] Animation_anim_132_time;
    float[] Animation_anim_132_left;
    float[] Animation_anim_132_right;
    int[] Animation_anim_132_easing;
    float[] Animation_anim_132_leftTangents;
    float[] Animation_anim_132_rightTangents;
    double[] Animation_anim_133_time;
    float[] Animation_anim_133_left;
    float[] Animation_anim_133_right;
    int[] Animation_anim_133_easing;
    float[] Animation_anim_133_leftTangents;
    float[] Animation_anim_133_rightTangents;
    double[] Animation_anim_134_time;
    float[] Animation_anim_134_left;
    float[] Animation_anim_134_right;
    int[] Animation_anim_134_easing;
    float[] Animation_anim_134_leftTangents;
    float[] Animation_anim_134_rightTangents;
    /// <summary>
    /// Curve 135 is the highest start index any Hold call uses here. It begins the DiffuseColor of
    /// VikingskipetGlass, the material on Vikingskipet's MeshRenderer.
    /// </summary>
    double[] Animation_anim_135_time;
    float[] Animation_anim_135_left;
    float[] Animation_anim_135_right;
    int[] Animation_anim_135_easing;
    float[] Animation_anim_135_leftTangents;
    float[] Animation_anim_135_rightTangents;
    double[] Animation_anim_136_time;
    float[] Animation_anim_136_left;
    float[] Animation_anim_136_right;
    int[] Animation_anim_136_easing;
    float[] Animation_anim_136_leftTangents;
    float[] Animation_anim_136_rightTangents;
    double[] Animation_anim_137_time;
    float[] Animation_anim_137_left;
    float[] Animation_anim_137_right;
    int[] Animation_anim_137_easing;
    float[] Animation_anim_137_leftTangents;
    float[] Animation_anim_137_rightTangents;
    /// <summary>
    /// Outer wrapper of the 3D content. It is added as the scene's last direct child and gets
    /// CalreTec_Copy as its one child here. The constructor fixes eight of its settings, and the 23
    /// curves from 35 to 57 are seeded from its properties.
    /// </summary>
    EverythingSpawner.TextStuff Postproc;
    /// <summary>
    /// Holds GridController1 and GridController_Copy in its Nodes, added in that order, so swapping
    /// the two Add calls changes which controller a given CurrentNodeIndex selects. It is the first
    /// child of CalreTec_Copy.
    /// </summary>
    Everythingspawner.NewNodeSwitcher NewNodeSwitcher1;
    /// <summary>
    /// Each of the two controllers gets its own cube tile from CubeEntity, so changing one tile's
    /// mesh or material leaves the other unchanged.
    /// </summary>
    Everythingspawner.GridController GridController1;
    Everythingspawner.GridController GridController_Copy;
    /// <summary>
    /// Parent of the 3D content. It receives, in order, the switcher, the tree scene, the robot,
    /// the ship, a transform-only entity, the particle engine, the cube spline, the terrain,
    /// another transform-only entity and the point light. DOFEnabled and GEnabled are both set to
    /// true, and no curve is seeded from either.
    /// </summary>
    Lorsara.CalreTec.CalreTec CalreTec_Copy;
    /// <summary>
    /// Groups the particle field, the ground, the spotlight and the five trees. Its own transform,
    /// Transform11, is added after those children, and no curve is seeded from it.
    /// </summary>
    Entity Treescene;
    Everythingspawner.Scenographyparticles Scenographyparticles1;
    /// <summary>
    /// Transform of Scenographyparticles1, which seeds curves 9 to 14.
    /// </summary>
    Transform Transform39;
    Entity Ground;
    /// <summary>
    /// Static, so a single value is shared by every Scene1 instance rather than held per scene.
    /// </summary>
    static Uno.Content.Models.Model _uxModel0;
    Transform Transform41;
    Entity SpotLight12;
    Transform Transform44;
    /// <summary>
    /// First of five trees built by NewTree, each with its own cube and leaf templates. Tree1 is
    /// the only tree whose transform also has rotation curves seeded, at 112 to 114.
    /// </summary>
    CubeTree.Tree Tree1;
    Transform Transform37;
    CubeTree.Tree Tree_Copy;
    Transform Transform372;
    CubeTree.Tree Tree_Copy_2;
    Transform Transform3722;
    CubeTree.Tree Tree_Copy_3;
    Transform Transform37222;
    CubeTree.Tree Tree_Copy_4;
    Transform Transform372222;
    Transform Transform11;
    /// <summary>
    /// Parent of Headcontroller and ArmController. Transform180 is added to it after both children
    /// and seeds curves 77 to 82.
    /// </summary>
    Entity Robot;
    static Uno.Content.Models.Model _uxModel1;
    static Uno.Content.Models.Model _uxModel2;
    static Uno.Content.Models.Model _uxModel3;
    static Uno.Content.Models.Model _uxModel4;
    static Uno.Content.Models.Model _uxModel5;
    static Uno.Content.Models.Model _uxModel6;
    static Uno.Content.Models.Model _uxModel7;
    static Uno.Content.Models.Model _uxModel8;
    static Uno.Content.Models.Model _uxModel9;
    static Uno.Content.Models.Model _uxModel10;
    static Uno.Content.Models.Model _uxModel11;
    static Uno.Content.Models.Model _uxModel12;
    static Uno.Content.Models.Model _uxModel13;
    static Uno.Content.Models.Model _uxModel14;
    static Uno.Content.Models.Model _uxModel15;
    static Uno.Content.Models.Model _uxModel16;
    static Uno.Content.Models.Model _uxModel17;
    static Uno.Content.Models.Model _uxModel18;
    static Uno.Content.Models.Model _uxModel19;
    static Uno.Content.Models.Model _uxModel20;
    /// <summary>
    /// Carries Transform2 and a MeshRenderer whose material is DefaultMaterial3. Because the
    /// material is kept in a field, curves 92 onward can be seeded from its DiffuseColor.
    /// </summary>
    Entity Headcontroller;
    static Uno.Content.Models.Model _uxModel21;
    static Uno.Content.Models.Model _uxModel22;
    /// <summary>
    /// Material kept in a field so that Hold can read its DiffuseColor; it is passed to
    /// Headcontroller's MeshRenderer.
    /// </summary>
    Uno.Scenes.DefaultMaterial DefaultMaterial3;
    static Uno.Content.Models.Model _uxModel23;
    static Uno.Content.Models.Model _uxModel24;
    static Uno.Content.Models.Model _uxModel25;
    static Uno.Content.Models.Model _uxModel26;
    static Uno.Content.Models.Model _uxModel27;
    Transform Transform2;
    /// <summary>
    /// Holds Transform4 as its only component here, which seeds curves 71 to 76.
    /// </summary>
    Entity ArmController;
    static Uno.Content.Models.Model _uxModel28;
    static Uno.Content.Models.Model _uxModel29;
    static Uno.Content.Models.Model _uxModel30;
    static Uno.Content.Models.Model _uxModel31;
    static Uno.Content.Models.Model _uxModel32;
    static Uno.Content.Models.Model _uxModel33;
    static Uno.Content.Models.Model _uxModel34;
    static Uno.Content.Models.Model _uxModel35;
    static Uno.Content.Models.Model _uxModel36;
    static Uno.Content.Models.Model _uxModel37;
    static Uno.Content.Models.Model _uxModel38;
    Transform Transform4;
    Transform Transform180;
    /// <summary>
    /// Carries Transform19 and a MeshRenderer that uses VikingskipetGlass, and is added directly to
    /// CalreTec_Copy rather than under Treescene.
    /// </summary>
    Entity Vikingskipet;
    static Uno.Content.Models.Model _uxModel39;
    static Uno.Content.Models.Model _uxModel40;
    static Uno.Content.Models.Model _uxModel41;
    static Uno.Content.Models.Model _uxModel42;
    static Uno.Content.Models.Model _uxModel43;
    static Uno.Content.Models.Model _uxModel44;
    static Uno.Content.Models.Model _uxModel45;
    static Uno.Content.Models.Model _uxModel46;
    static Uno.Content.Models.Model _uxModel47;
    static Uno.Content.Models.Model _uxModel48;
    static Uno.Content.Models.Model _uxModel49;
    static Uno.Content.Models.Model _uxModel50;
    /// <summary>
    /// Glass material of Vikingskipet, kept in a field so that its DiffuseColor seeds the curves
    /// from 135 on.
    /// </summary>
    Uno.Scenes.DefaultMaterial VikingskipetGlass;
    static Uno.Content.Models.Model _uxModel51;
    Transform Transform19;
    static Uno.Content.Models.Model _uxModel52;
    Transform Transform5;
    /// <summary>
    /// Gets Transform51 and, unlike Scenographyparticles1, receives its leaf entity as a child
    /// rather than through a property. Its amp is set to 1 and seeds curve 20.
    /// </summary>
    Everythingspawner.ParticleEngine2k ParticleEngine2k1;
    Transform Transform51;
    Everythingspawner.CubeSpline CubeSpline1;
    Everythingspawner.TerrainPart TerrainPart1;
    static Uno.Content.Models.Model _uxModel53;
    Transform Transform52;
    Everythingspawner.TextPart TextPart1;
    /// <summary>
    /// Entity with an unnamed Transform and PointLight3PointLight as components. No curve is seeded
    /// from either component.
    /// </summary>
    Entity PointLight3;
    Uno.Scenes.PointLight PointLight3PointLight;
    /// <summary>
    /// Added directly to the scene. Curves 99 to 104 are seeded from its Flicker, Intensity, Color
    /// and Opacity.
    /// </summary>
    Everythingspawner.FlickerNode FlickerNode1;
    Everythingspawner.FloatNode FloatNode1;
    /// <summary>
    /// Given Camera1Transform and Camera1Camera before the scene's Camera member is set to it, and
    /// added to Children later as the sixth direct child.
    /// </summary>
    Entity Camera1;
    Transform Camera1Transform;
    Uno.Scenes.Frustum Camera1Camera;
    /// <summary>
    /// Wrapped by TransformEntity in an entity of its own and added as a direct child of the scene;
    /// no curve is seeded from it.
    /// </summary>
    Uno.Scenes.Transform Transform522;

    /// <summary>
    /// C# runs a static constructor once per type, before the first instance is created or a static
    /// member is used, so _TypeInit has run before any Scene1 constructor body.
    /// </summary>
    static Scene1()
    {
        _TypeInit();
    }

    /// <summary>
    /// Creates every part of the scene and joins them into one tree: the animation and the nodes it
    /// drives, the camera, and the post-process overlay around the deferred renderer around the 3D
    /// content. The key data of the curves is missing, so each curve holds, as one key at time 0,
    /// the value its property has here.
    /// </summary>
    public Scene1()
    {
        // Every node is created before any is linked, so none of the Components.Add or
        // Children.Add calls below meets a null field. Length 10 sets the span, and each key Hold
        // writes sits at time 0.
        Animation = new Animation { Length = 10 };
        Postproc = new EverythingSpawner.TextStuff();
        NewNodeSwitcher1 = new Everythingspawner.NewNodeSwitcher();
        // CubeEntity returns a new entity on each call, so the two grid controllers do not share a
        // tile.
        GridController1 = new Everythingspawner.GridController { Tile = CubeEntity() };
        GridController_Copy = new Everythingspawner.GridController { Tile = CubeEntity() };
        CalreTec_Copy = new Lorsara.CalreTec.CalreTec();
        Treescene = new Entity();
        // The leaf template goes into the Particle property here, while ParticleEngine2k1 gets its
        // leaf as a child further down.
        Scenographyparticles1 = new Everythingspawner.Scenographyparticles { Particle = LeafEntity() };
        Transform39 = new Transform();
        Ground = new Entity();
        Transform41 = new Transform();
        SpotLight12 = new Entity();
        Transform44 = new Transform();
        // NewTree builds a fresh tree with its own cube and leaf each time it is called, so the
        // five trees share no template entity.
        Tree1 = NewTree();
        Transform37 = new Transform();
        Tree_Copy = NewTree();
        Transform372 = new Transform();
        Tree_Copy_2 = NewTree();
        Transform3722 = new Transform();
        Tree_Copy_3 = NewTree();
        Transform37222 = new Transform();
        Tree_Copy_4 = NewTree();
        Transform372222 = new Transform();
        Transform11 = new Transform();
        Robot = new Entity();
        Headcontroller = new Entity();
        DefaultMaterial3 = new DefaultMaterial();
        Transform2 = new Transform();
        ArmController = new Entity();
        Transform4 = new Transform();
        Transform180 = new Transform();
        Vikingskipet = new Entity();
        VikingskipetGlass = new DefaultMaterial();
        Transform19 = new Transform();
        Transform5 = new Transform();
        ParticleEngine2k1 = new Everythingspawner.ParticleEngine2k();
        Transform51 = new Transform();
        CubeSpline1 = new Everythingspawner.CubeSpline();
        TerrainPart1 = new Everythingspawner.TerrainPart();
        Transform52 = new Transform();
        TextPart1 = new Everythingspawner.TextPart();
        PointLight3 = new Entity();
        PointLight3PointLight = new PointLight();
        FlickerNode1 = new Everythingspawner.FlickerNode();
        FloatNode1 = new Everythingspawner.FloatNode();
        Camera1 = new Entity();
        Camera1Transform = new Transform();
        Camera1Camera = new Frustum();
        Transform522 = new Transform();

        // Camera1 gets its transform and frustum before the Camera member points at it. Curves 0
        // to 8 are later read from these two components.
        Camera1.Components.Add(Camera1Transform);
        Camera1.Components.Add(Camera1Camera);
        // Camera is a member of the Scene base. The same entity is also added to Children further
        // down, so it is both referenced here and placed in the tree.
        Camera = Camera1;
        Scenographyparticles1.Components.Add(Transform39);
        Ground.Components.Add(Transform41);
        SpotLight12.Components.Add(Transform44);
        // The SpotLight instance is created inline and kept in no field, so code in this class can
        // reach it only through SpotLight12's Components.
        SpotLight12.Components.Add(new SpotLight());
        Tree1.Components.Add(Transform37);
        Tree_Copy.Components.Add(Transform372);
        Tree_Copy_2.Components.Add(Transform3722);
        Tree_Copy_3.Components.Add(Transform37222);
        Tree_Copy_4.Components.Add(Transform372222);
        Headcontroller.Components.Add(Transform2);
        // DefaultMaterial3 is passed in here, while CubeEntity gives each cube a material of its
        // own.
        Headcontroller.Components.Add(new MeshRenderer { Material = DefaultMaterial3 });
        ArmController.Components.Add(Transform4);
        Vikingskipet.Components.Add(Transform19);
        Vikingskipet.Components.Add(new MeshRenderer { Material = VikingskipetGlass });
        ParticleEngine2k1.Components.Add(Transform51);
        // Each call to LeafEntity gives a new entity, so this child is separate from the leaf in
        // Scenographyparticles1.Particle.
        ParticleEngine2k1.Children.Add(LeafEntity());
        // This transform is created inline and kept in no field, so no Hold call can name it.
        PointLight3.Components.Add(new Transform());
        PointLight3.Components.Add(PointLight3PointLight);

        // Direct children of the scene, in order: animation, music player, text part, flicker
        // node, float node, camera, a transform-only entity, and Postproc last.
        Children.Add(Animation);
        // The MusicPlayer gets the same Animation instance that Update_Animation is subscribed to,
        // so both work with one timeline object.
        Children.Add(new Everythingspawner.MusicPlayer { Animation = Animation });
        Children.Add(TextPart1);
        Children.Add(FlickerNode1);
        Children.Add(FloatNode1);
        Children.Add(Camera1);
        Children.Add(TransformEntity(Transform522));
        Children.Add(Postproc);
        // Nesting runs scene, Postproc, CalreTec_Copy, then the 3D nodes, so each 3D node sits two
        // levels below the scene.
        Postproc.Children.Add(CalreTec_Copy);
        // GridController1 goes into Nodes first and GridController_Copy second.
        NewNodeSwitcher1.Nodes.Add(GridController1);
        NewNodeSwitcher1.Nodes.Add(GridController_Copy);
        CalreTec_Copy.Children.Add(NewNodeSwitcher1);
        CalreTec_Copy.Children.Add(Treescene);
        Treescene.Children.Add(Scenographyparticles1);
        Treescene.Children.Add(Ground);
        Treescene.Children.Add(SpotLight12);
        Treescene.Children.Add(Tree1);
        Treescene.Children.Add(Tree_Copy);
        Treescene.Children.Add(Tree_Copy_2);
        Treescene.Children.Add(Tree_Copy_3);
        Treescene.Children.Add(Tree_Copy_4);
        // Transform11 belongs to Treescene itself, not to any of the eight children added above
        // it.
        Treescene.Components.Add(Transform11);
        CalreTec_Copy.Children.Add(Robot);
        Robot.Children.Add(Headcontroller);
        Robot.Children.Add(ArmController);
        // Transform180 is added after Headcontroller and ArmController are in place; curves 77 to
        // 82 are read from it.
        Robot.Components.Add(Transform180);
        CalreTec_Copy.Children.Add(Vikingskipet);
        // A transform whose entity already has one stands on an entity of its own, next to it.
        CalreTec_Copy.Children.Add(TransformEntity(Transform5));
        CalreTec_Copy.Children.Add(ParticleEngine2k1);
        CalreTec_Copy.Children.Add(CubeSpline1);
        CalreTec_Copy.Children.Add(TerrainPart1);
        CalreTec_Copy.Children.Add(TransformEntity(Transform52));
        CalreTec_Copy.Children.Add(PointLight3);

        // The markup's settings are missing data too: placeholders inside each property's Range,
        // under which each node draws, with the stages and layers that the scene animates on.
        CubeSpline1.stepSize = 1;
        // animationtime is set to 1 here, and curve 34 is read from it further down, so this value
        // becomes that curve's key.
        CubeSpline1.CubeSize = 0.5f;
        CubeSpline1.animationtime = 1;
        // Width, Length, Spacing and zOffset are set to 10 and AnimSpeed to 1. None of these has a
        // curve; only AnimTime, at curve 15, does.
        Scenographyparticles1.Width = 10;
        Scenographyparticles1.Length = 10;
        Scenographyparticles1.Spacing = 10;
        Scenographyparticles1.zOffset = 10;
        Scenographyparticles1.AnimSpeed = 1;
        // Set to 1 before curve 20 reads it.
        ParticleEngine2k1.amp = 1;
        // These Postproc settings run before the Hold calls. Curve 41 therefore holds 0.5, 42
        // holds 0.05, 43 holds 0.5 and 50 holds 1. Debugging and Vignette have no curve.
        Postproc.Debugging = false;
        Postproc.RadialBlur = 1;
        Postproc.OverlayAlpha = 0.5f;
        Postproc.NoiseAlpha = 0.5f;
        Postproc.SnowAlpha = 0.05f;
        Postproc.OverlayOverlayAlpha = 0.5f;
        Postproc.Vignette = true;
        // Both flags become true; no curve is seeded from them, so the animation curves cannot
        // reach them.
        CalreTec_Copy.DOFEnabled = true;
        CalreTec_Copy.GEnabled = true;

        // Each Hold call reads the property now, after the settings above, and writes it as the
        // single key of its curve. A Float3 argument uses three consecutive curve numbers: here
        // curves 0, 1 and 2 get X, Y and Z of the camera position.
        Hold(0, Camera1Transform.Position);
        Hold(3, Camera1Transform.RotationDegrees);
        Hold(6, Camera1Camera.FovDegrees);
        Hold(7, Camera1Camera.ZNear);
        Hold(8, Camera1Camera.ZFar);
        Hold(9, Transform39.Position);
        Hold(12, Transform39.RotationDegrees);
        // The AnimTime values are read as the two particle nodes' constructors left them, because
        // nothing above sets them.
        Hold(15, Scenographyparticles1.AnimTime);
        Hold(16, ParticleEngine2k1.AnimTime);
        Hold(17, ParticleEngine2k1.ball);
        Hold(18, ParticleEngine2k1.Threshold);
        Hold(19, 10); // ParticleEngine2k1.Spacing, write-only, set to 10 by its constructor
        Hold(20, ParticleEngine2k1.amp);
        Hold(21, Transform44.Position);
        Hold(24, TextPart1.AnimTime);
        Hold(25, TextPart1.timePerText);
        Hold(26, GridController1.AnimationTime);
        Hold(27, GridController1.RingOffsetter);
        Hold(28, GridController1.Speed);
        Hold(29, GridController1.Offset);
        Hold(30, GridController1.OffsetOffsetter);
        Hold(31, GridController_Copy.AnimationTime);
        Hold(32, GridController_Copy.Speed);
        Hold(33, GridController_Copy.Offset);
        Hold(34, CubeSpline1.animationtime);
        Hold(35, 0); // Postproc.Index, write-only, 0 until set
        Hold(36, Postproc.Alpha);
        Hold(37, Postproc.AnimTime);
        Hold(38, Postproc.OverlayColor);
        // These three reads return the 0.5, 0.05 and 0.5 assigned in the settings block.
        Hold(41, Postproc.OverlayAlpha);
        Hold(42, Postproc.SnowAlpha);
        Hold(43, Postproc.OverlayOverlayAlpha);
        Hold(44, Postproc.OverlayOverlayColor);
        Hold(47, Postproc.OverlayCutoff);
        Hold(50, Postproc.RadialBlur);
        // X and Y are passed one at a time, so Center takes two curves, 51 and 52.
        Hold(51, Postproc.Center.X);
        Hold(52, Postproc.Center.Y);
        Hold(53, Postproc.Zoom);
        Hold(54, Postproc.Blend);
        Hold(55, Postproc.Resolution);
        Hold(56, Postproc.Brightness);
        Hold(57, Postproc.Inverted);
        Hold(58, TerrainPart1.OffsetGroundColor);
        Hold(61, TerrainPart1.DarkestColor);
        Hold(62, TerrainPart1.VikingskipetColor);
        Hold(65, Transform2.RotationDegrees);
        Hold(68, Transform2.Position);
        Hold(71, Transform4.Position);
        Hold(74, Transform4.RotationDegrees);
        Hold(77, Transform180.Position);
        Hold(80, Transform180.RotationDegrees);
        Hold(83, Transform19.Position);
        Hold(86, Transform19.Scaling);
        Hold(89, Transform19.RotationDegrees);
        Hold(92, DefaultMaterial3.DiffuseColor);
        Hold(95, Transform41.Position);
        Hold(98, FloatNode1.Input);
        Hold(99, FlickerNode1.Flicker);
        Hold(100, FlickerNode1.Intensity);
        Hold(101, FlickerNode1.Color);
        Hold(104, FlickerNode1.Opacity);
        // The switcher's index is read before any animation update runs, so curve 105 holds the
        // index as constructed.
        Hold(105, NewNodeSwitcher1.CurrentNodeIndex);
        // The trees' settings are write-only; these are their defaults: trunk length 50, branch
        // angle 20, branch distance 10, depth 9.
        Hold(106, 50);
        Hold(107, 20);
        Hold(108, 10);
        // Curves 109 to 111 get Transform37's position and 112 to 114 its rotation, the only tree
        // transform with rotation curves.
        Hold(109, Transform37.Position);
        Hold(112, Transform37.RotationDegrees);
        // Tree_Copy repeats Tree1's three values at 115 to 117 and then its position at 118 to
        // 120.
        Hold(115, 50);
        Hold(116, 20);
        Hold(117, 10);
        Hold(118, Transform372.Position);
        Hold(121, 50);
        Hold(122, 20);
        Hold(123, 10);
        Hold(124, Transform3722.Position);
        Hold(127, 50);
        Hold(128, 20);
        Hold(129, Transform37222.Position);
        Hold(132, 50);
        // Tree_Copy_4's three values take 132 to 134, with 9 in the middle; no position curve
        // follows for its Transform372222.
        Hold(133, 9);
        Hold(134, 20);
        // The last Hold call starts at 135, the highest curve number written in this constructor.
        Hold(135, VikingskipetGlass.DiffuseColor);

        // Subscribed only after every Hold call above, so the curve arrays are already set when
        // this handler is attached.
        Animation.Updated += Update_Animation;
    }

    /// <summary>
    /// Builds a new entity with a Transform and a MeshRenderer on each call. It serves as the tile
    /// of both grid controllers and as the TCube of each tree.
    /// </summary>
    static Entity CubeEntity()
    {
        var cube = new Entity();
        cube.Components.Add(new Transform());
        // The cube mesh is built from a Float3(0) centre with size argument 1, and each cube gets
        // a DefaultMaterial of its own, so recolouring one leaves the others unchanged.
        cube.Components.Add(new MeshRenderer { Mesh = new Mesh(Uno.Content.Models.MeshGenerator.CreateCube(new Uno.Float3(0), 1)), Material = new DefaultMaterial() });
        return cube;
    }

    /// <summary>
    /// Builds a new entity with a Transform and a CubeTree.Particle on each call. It is used for
    /// Scenographyparticles1.Particle, as a child of ParticleEngine2k1 and as each tree's LLeafp.
    /// </summary>
    static Entity LeafEntity()
    {
        var leaf = new Entity();
        leaf.Components.Add(new Transform());
        leaf.Components.Add(new CubeTree.Particle());
        return leaf;
    }

    /// <summary>
    /// Builds one CubeTree.Tree with fresh template entities, so no two trees hold the same cube or
    /// leaf.
    /// </summary>
    static CubeTree.Tree NewTree()
    {
        return new CubeTree.Tree { TCube = CubeEntity(), LLeafp = LeafEntity() };
    }

    /// <summary>
    /// Wraps a transform in a new entity, for transforms that need an entity of their own. The
    /// transform passed in is the same object the field holds.
    /// </summary>
    static Entity TransformEntity(Transform transform)
    {
        var entity = new Entity();
        entity.Components.Add(transform);
        return entity;
    }

    /// <summary>Gives curve one key at time 0 that holds value.</summary>
    void Hold(int curve, float value)
    {
        // Suffixes of the six curve fields, paired by index with the values below; reordering one
        // array without the other would put an array of the wrong element type into a field.
        var fields = new[] { "time", "left", "right", "easing", "leftTangents", "rightTangents" };
        // Each call makes new one-element arrays, so no two curves share an array. The key sits at
        // time 0 with the same value on both sides, easing code 0 and zero tangents.
        var values = new object[] { new double[] { 0 }, new[] { value }, new[] { value }, new int[] { 0 }, new float[] { 0 }, new float[] { 0 } };
        // GetField with NonPublic and Instance finds the private instance fields by name. For a
        // curve number outside 0 to 137, GetField returns null and the SetValue call throws
        // NullReferenceException. An array whose element type does not match the field makes
        // SetValue throw ArgumentException.
        for (int i = 0; i < fields.Length; i++)
            GetType().GetField("Animation_anim_" + curve + "_" + fields[i], System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, values[i]);
    }

    /// <summary>Curves curve, curve + 1 and curve + 2 hold X, Y and Z.</summary>
    void Hold(int curve, Uno.Float3 value)
    {
        // X goes to curve, Y to curve + 1 and Z to curve + 2. For example, Hold(3,
        // RotationDegrees) writes curves 3, 4 and 5, which is why the next call in the constructor
        // starts at 6.
        Hold(curve, value.X);
        Hold(curve + 1, value.Y);
        Hold(curve + 2, value.Z);
    }
}
