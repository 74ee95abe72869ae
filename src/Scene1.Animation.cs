/*
 * Applies keyframe animation to the scene: Update_Animation samples 138 tracks, numbered 0 to 137,
 * at Animation.CurrentTime through Uno.Scenes.Designer.AnimationHelpers.Sample and writes each
 * result into one property of a scene object, among them a camera, many transforms, particle,
 * grid, text and spline objects, a post-processing object, terrain, trees, materials and flicker
 * and switcher nodes. A scalar property gets one track and is assigned the sampled value directly.
 * A vector property gets three tracks: its current value is copied, X, Y and Z are overwritten,
 * and the copy is assigned back once. The method keeps nothing between calls. It reads only the
 * track fields, Animation.CurrentTime and the vector values it is about to overwrite, so the
 * current time has to be set before the call for the frame to show that moment.
 */
using Uno;
public partial class Scene1: Uno.Scenes.Scene
{
    /// <summary>
    /// Calls Sample once for each of the 138 tracks and assigns each result straight to its target,
    /// so after it returns every animated property holds its track's value for
    /// Animation.CurrentTime. It takes no time argument; the caller picks the moment by setting
    /// Animation.CurrentTime first. Assignments run from top to bottom. If a target's setter looks
    /// at another property that is also written here, it sees the values written earlier in this
    /// call and the old values of those written later.
    /// </summary>
    void Update_Animation()
    {
        // Each Sample call gets the _time, _left, _right, _easing, _leftTangents and
        // _rightTangents fields of one track plus the current time, and returns one value. The N
        // in Animation_anim_N is the only link between a track and its target. Tracks 0, 1 and 2
        // are held in locals because they are written into the camera position together below.
        var anim_0 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_0_time, Animation_anim_0_left, Animation_anim_0_right, Animation_anim_0_easing, Animation_anim_0_leftTangents, Animation_anim_0_rightTangents, Animation.CurrentTime);
        var anim_1 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_1_time, Animation_anim_1_left, Animation_anim_1_right, Animation_anim_1_easing, Animation_anim_1_leftTangents, Animation_anim_1_rightTangents, Animation.CurrentTime);
        var anim_2 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_2_time, Animation_anim_2_left, Animation_anim_2_right, Animation_anim_2_easing, Animation_anim_2_leftTangents, Animation_anim_2_rightTangents, Animation.CurrentTime);
        // Copy, set components, assign back. The setter of Position then runs once with all three
        // new components. If the property's type is a value type, setting X on the getter's result
        // directly would change only a temporary. Example: a position of (1, 2, 3) with tracks 0
        // to 2 sampling 4, 5 and 6 ends as (4, 5, 6); none of the old components survive.
        var local_9 = Camera1Transform.Position;
        local_9.X = anim_0;
        local_9.Y = anim_1;
        local_9.Z = anim_2;
        // This assignment is what reaches Camera1Transform. Without it, the three sampled values
        // stay in local_9, and for a value type the camera would not move.
        Camera1Transform.Position = local_9;
        // Tracks 3, 4 and 5 drive the camera rotation, one track per axis. Each axis therefore has
        // its own keys and easing and can change while the others hold still. Values go in exactly
        // as sampled, with no conversion, so the track data must already be in the units
        // RotationDegrees takes.
        var anim_3 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_3_time, Animation_anim_3_left, Animation_anim_3_right, Animation_anim_3_easing, Animation_anim_3_leftTangents, Animation_anim_3_rightTangents, Animation.CurrentTime);
        var anim_4 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_4_time, Animation_anim_4_left, Animation_anim_4_right, Animation_anim_4_easing, Animation_anim_4_leftTangents, Animation_anim_4_rightTangents, Animation.CurrentTime);
        var anim_5 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_5_time, Animation_anim_5_left, Animation_anim_5_right, Animation_anim_5_easing, Animation_anim_5_leftTangents, Animation_anim_5_rightTangents, Animation.CurrentTime);
        var local_10 = Camera1Transform.RotationDegrees;
        local_10.X = anim_3;
        local_10.Y = anim_4;
        local_10.Z = anim_5;
        Camera1Transform.RotationDegrees = local_10;
        // Tracks 6, 7 and 8 are written straight to the camera's field of view and near and far
        // planes. Nothing here clamps them or keeps ZNear below ZFar, so those ranges hold only as
        // far as the track data keeps them.
        Camera1Camera.FovDegrees = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_6_time, Animation_anim_6_left, Animation_anim_6_right, Animation_anim_6_easing, Animation_anim_6_leftTangents, Animation_anim_6_rightTangents, Animation.CurrentTime);
        Camera1Camera.ZNear = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_7_time, Animation_anim_7_left, Animation_anim_7_right, Animation_anim_7_easing, Animation_anim_7_leftTangents, Animation_anim_7_rightTangents, Animation.CurrentTime);
        Camera1Camera.ZFar = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_8_time, Animation_anim_8_left, Animation_anim_8_right, Animation_anim_8_easing, Animation_anim_8_leftTangents, Animation_anim_8_rightTangents, Animation.CurrentTime);
        // From here on, the local names no longer match the track numbers: anim_11, anim_12 and
        // anim_13 hold tracks 9, 10 and 11. When editing, pair each local with its track by the
        // Animation_anim_N fields in its call, not by the local's own number.
        var anim_11 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_9_time, Animation_anim_9_left, Animation_anim_9_right, Animation_anim_9_easing, Animation_anim_9_leftTangents, Animation_anim_9_rightTangents, Animation.CurrentTime);
        var anim_12 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_10_time, Animation_anim_10_left, Animation_anim_10_right, Animation_anim_10_easing, Animation_anim_10_leftTangents, Animation_anim_10_rightTangents, Animation.CurrentTime);
        var anim_13 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_11_time, Animation_anim_11_left, Animation_anim_11_right, Animation_anim_11_easing, Animation_anim_11_leftTangents, Animation_anim_11_rightTangents, Animation.CurrentTime);
        // Tracks 9 to 11 become Transform39's X, Y and Z position, using the same copy, overwrite
        // and assign-back steps as the camera.
        var local_17 = Transform39.Position;
        local_17.X = anim_11;
        local_17.Y = anim_12;
        local_17.Z = anim_13;
        Transform39.Position = local_17;
        // Tracks 12 to 14, held in anim_14 to anim_16, become Transform39's rotation on X, Y and
        // Z. Position is written before rotation here, but each is a separate property with its
        // own tracks, so the two groups do not feed into each other in this method.
        var anim_14 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_12_time, Animation_anim_12_left, Animation_anim_12_right, Animation_anim_12_easing, Animation_anim_12_leftTangents, Animation_anim_12_rightTangents, Animation.CurrentTime);
        var anim_15 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_13_time, Animation_anim_13_left, Animation_anim_13_right, Animation_anim_13_easing, Animation_anim_13_leftTangents, Animation_anim_13_rightTangents, Animation.CurrentTime);
        var anim_16 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_14_time, Animation_anim_14_left, Animation_anim_14_right, Animation_anim_14_easing, Animation_anim_14_leftTangents, Animation_anim_14_rightTangents, Animation.CurrentTime);
        var local_18 = Transform39.RotationDegrees;
        local_18.X = anim_14;
        local_18.Y = anim_15;
        local_18.Z = anim_16;
        Transform39.RotationDegrees = local_18;
        // Scenographyparticles1 and ParticleEngine2k1 each get their own AnimTime track, 15 and
        // 16. Their times can therefore run, pause or jump independently of each other, and follow
        // Animation.CurrentTime only as far as those tracks' keys make them.
        Scenographyparticles1.AnimTime = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_15_time, Animation_anim_15_left, Animation_anim_15_right, Animation_anim_15_easing, Animation_anim_15_leftTangents, Animation_anim_15_rightTangents, Animation.CurrentTime);
        ParticleEngine2k1.AnimTime = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_16_time, Animation_anim_16_left, Animation_anim_16_right, Animation_anim_16_easing, Animation_anim_16_leftTangents, Animation_anim_16_rightTangents, Animation.CurrentTime);
        // Tracks 17 to 20 set four more ParticleEngine2k1 properties: ball, Threshold, Spacing and
        // amp. Each is sampled on its own, so their curves are not linked even when their keys
        // share times.
        ParticleEngine2k1.ball = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_17_time, Animation_anim_17_left, Animation_anim_17_right, Animation_anim_17_easing, Animation_anim_17_leftTangents, Animation_anim_17_rightTangents, Animation.CurrentTime);
        ParticleEngine2k1.Threshold = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_18_time, Animation_anim_18_left, Animation_anim_18_right, Animation_anim_18_easing, Animation_anim_18_leftTangents, Animation_anim_18_rightTangents, Animation.CurrentTime);
        ParticleEngine2k1.Spacing = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_19_time, Animation_anim_19_left, Animation_anim_19_right, Animation_anim_19_easing, Animation_anim_19_leftTangents, Animation_anim_19_rightTangents, Animation.CurrentTime);
        ParticleEngine2k1.amp = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_20_time, Animation_anim_20_left, Animation_anim_20_right, Animation_anim_20_easing, Animation_anim_20_leftTangents, Animation_anim_20_rightTangents, Animation.CurrentTime);
        // Tracks 21 to 23 become Transform44's position. The local numbers happen to match the
        // track numbers again for this group only.
        var anim_21 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_21_time, Animation_anim_21_left, Animation_anim_21_right, Animation_anim_21_easing, Animation_anim_21_leftTangents, Animation_anim_21_rightTangents, Animation.CurrentTime);
        var anim_22 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_22_time, Animation_anim_22_left, Animation_anim_22_right, Animation_anim_22_easing, Animation_anim_22_leftTangents, Animation_anim_22_rightTangents, Animation.CurrentTime);
        var anim_23 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_23_time, Animation_anim_23_left, Animation_anim_23_right, Animation_anim_23_easing, Animation_anim_23_leftTangents, Animation_anim_23_rightTangents, Animation.CurrentTime);
        var local_25 = Transform44.Position;
        local_25.X = anim_21;
        local_25.Y = anim_22;
        local_25.Z = anim_23;
        Transform44.Position = local_25;
        // Tracks 24 and 25 set TextPart1's AnimTime and timePerText. Both are written every call,
        // so a value set elsewhere between calls is replaced the next time this runs.
        TextPart1.AnimTime = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_24_time, Animation_anim_24_left, Animation_anim_24_right, Animation_anim_24_easing, Animation_anim_24_leftTangents, Animation_anim_24_rightTangents, Animation.CurrentTime);
        TextPart1.timePerText = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_25_time, Animation_anim_25_left, Animation_anim_25_right, Animation_anim_25_easing, Animation_anim_25_leftTangents, Animation_anim_25_rightTangents, Animation.CurrentTime);
        // Tracks 26 to 30 drive five GridController1 properties: AnimationTime, RingOffsetter,
        // Speed, Offset and OffsetOffsetter. None of them is derived from another here; each comes
        // only from its own track.
        GridController1.AnimationTime = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_26_time, Animation_anim_26_left, Animation_anim_26_right, Animation_anim_26_easing, Animation_anim_26_leftTangents, Animation_anim_26_rightTangents, Animation.CurrentTime);
        GridController1.RingOffsetter = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_27_time, Animation_anim_27_left, Animation_anim_27_right, Animation_anim_27_easing, Animation_anim_27_leftTangents, Animation_anim_27_rightTangents, Animation.CurrentTime);
        GridController1.Speed = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_28_time, Animation_anim_28_left, Animation_anim_28_right, Animation_anim_28_easing, Animation_anim_28_leftTangents, Animation_anim_28_rightTangents, Animation.CurrentTime);
        GridController1.Offset = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_29_time, Animation_anim_29_left, Animation_anim_29_right, Animation_anim_29_easing, Animation_anim_29_leftTangents, Animation_anim_29_rightTangents, Animation.CurrentTime);
        GridController1.OffsetOffsetter = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_30_time, Animation_anim_30_left, Animation_anim_30_right, Animation_anim_30_easing, Animation_anim_30_leftTangents, Animation_anim_30_rightTangents, Animation.CurrentTime);
        // GridController_Copy gets tracks 31 to 33 for AnimationTime, Speed and Offset only. This
        // method never writes its RingOffsetter or OffsetOffsetter, so those keep whatever value
        // they otherwise hold.
        GridController_Copy.AnimationTime = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_31_time, Animation_anim_31_left, Animation_anim_31_right, Animation_anim_31_easing, Animation_anim_31_leftTangents, Animation_anim_31_rightTangents, Animation.CurrentTime);
        GridController_Copy.Speed = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_32_time, Animation_anim_32_left, Animation_anim_32_right, Animation_anim_32_easing, Animation_anim_32_leftTangents, Animation_anim_32_rightTangents, Animation.CurrentTime);
        GridController_Copy.Offset = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_33_time, Animation_anim_33_left, Animation_anim_33_right, Animation_anim_33_easing, Animation_anim_33_leftTangents, Animation_anim_33_rightTangents, Animation.CurrentTime);
        // Track 34 is the only animated input for CubeSpline1 in this method, written to its
        // animationtime property.
        CubeSpline1.animationtime = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_34_time, Animation_anim_34_left, Animation_anim_34_right, Animation_anim_34_easing, Animation_anim_34_leftTangents, Animation_anim_34_rightTangents, Animation.CurrentTime);
        // Tracks 35 to 37 set Postproc's Index, Alpha and AnimTime. Index is assigned the sampled
        // value the same way as the other two, with no rounding or range check here.
        Postproc.Index = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_35_time, Animation_anim_35_left, Animation_anim_35_right, Animation_anim_35_easing, Animation_anim_35_leftTangents, Animation_anim_35_rightTangents, Animation.CurrentTime);
        Postproc.Alpha = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_36_time, Animation_anim_36_left, Animation_anim_36_right, Animation_anim_36_easing, Animation_anim_36_leftTangents, Animation_anim_36_rightTangents, Animation.CurrentTime);
        Postproc.AnimTime = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_37_time, Animation_anim_37_left, Animation_anim_37_right, Animation_anim_37_easing, Animation_anim_37_leftTangents, Animation_anim_37_rightTangents, Animation.CurrentTime);
        // The locals anim_26 to anim_28 hold tracks 38 to 40, not the tracks named
        // Animation_anim_26 to 28, which went to GridController1 above. This is the easiest place
        // to mix up a local with a track.
        var anim_26 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_38_time, Animation_anim_38_left, Animation_anim_38_right, Animation_anim_38_easing, Animation_anim_38_leftTangents, Animation_anim_38_rightTangents, Animation.CurrentTime);
        var anim_27 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_39_time, Animation_anim_39_left, Animation_anim_39_right, Animation_anim_39_easing, Animation_anim_39_leftTangents, Animation_anim_39_rightTangents, Animation.CurrentTime);
        var anim_28 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_40_time, Animation_anim_40_left, Animation_anim_40_right, Animation_anim_40_easing, Animation_anim_40_leftTangents, Animation_anim_40_rightTangents, Animation.CurrentTime);
        // Tracks 38 to 40 replace the X, Y and Z of OverlayColor. Any component beyond Z that the
        // value has, such as a fourth one, is carried over from the copy unchanged, because only
        // three components are written.
        var local_29 = Postproc.OverlayColor;
        local_29.X = anim_26;
        local_29.Y = anim_27;
        local_29.Z = anim_28;
        Postproc.OverlayColor = local_29;
        // Tracks 41 to 43 set three Postproc alpha properties directly: OverlayAlpha, SnowAlpha
        // and OverlayOverlayAlpha. As elsewhere, no clamping happens in this method.
        Postproc.OverlayAlpha = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_41_time, Animation_anim_41_left, Animation_anim_41_right, Animation_anim_41_easing, Animation_anim_41_leftTangents, Animation_anim_41_rightTangents, Animation.CurrentTime);
        Postproc.SnowAlpha = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_42_time, Animation_anim_42_left, Animation_anim_42_right, Animation_anim_42_easing, Animation_anim_42_leftTangents, Animation_anim_42_rightTangents, Animation.CurrentTime);
        Postproc.OverlayOverlayAlpha = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_43_time, Animation_anim_43_left, Animation_anim_43_right, Animation_anim_43_easing, Animation_anim_43_leftTangents, Animation_anim_43_rightTangents, Animation.CurrentTime);
        // Tracks 44 to 46 drive OverlayOverlayColor by copy, overwrite and assign back. As with
        // OverlayColor, only X, Y and Z come from tracks.
        var anim_29 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_44_time, Animation_anim_44_left, Animation_anim_44_right, Animation_anim_44_easing, Animation_anim_44_leftTangents, Animation_anim_44_rightTangents, Animation.CurrentTime);
        var anim_30 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_45_time, Animation_anim_45_left, Animation_anim_45_right, Animation_anim_45_easing, Animation_anim_45_leftTangents, Animation_anim_45_rightTangents, Animation.CurrentTime);
        var anim_31 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_46_time, Animation_anim_46_left, Animation_anim_46_right, Animation_anim_46_easing, Animation_anim_46_leftTangents, Animation_anim_46_rightTangents, Animation.CurrentTime);
        var local_30 = Postproc.OverlayOverlayColor;
        local_30.X = anim_29;
        local_30.Y = anim_30;
        local_30.Z = anim_31;
        Postproc.OverlayOverlayColor = local_30;
        // Tracks 47 to 49 fill the three components of OverlayCutoff, one track per component, so
        // each component can be keyed separately.
        var anim_32 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_47_time, Animation_anim_47_left, Animation_anim_47_right, Animation_anim_47_easing, Animation_anim_47_leftTangents, Animation_anim_47_rightTangents, Animation.CurrentTime);
        var anim_33 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_48_time, Animation_anim_48_left, Animation_anim_48_right, Animation_anim_48_easing, Animation_anim_48_leftTangents, Animation_anim_48_rightTangents, Animation.CurrentTime);
        var anim_34 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_49_time, Animation_anim_49_left, Animation_anim_49_right, Animation_anim_49_easing, Animation_anim_49_leftTangents, Animation_anim_49_rightTangents, Animation.CurrentTime);
        var local_31 = Postproc.OverlayCutoff;
        local_31.X = anim_32;
        local_31.Y = anim_33;
        local_31.Z = anim_34;
        Postproc.OverlayCutoff = local_31;
        // Tracks 50 to 57 set eight Postproc scalars in a row: RadialBlur, CenterX, CenterY, Zoom,
        // Blend, Resolution, Brightness and Inverted. CenterX and CenterY are separate tracks, so
        // the centre can move along one axis while the other stays fixed.
        Postproc.RadialBlur = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_50_time, Animation_anim_50_left, Animation_anim_50_right, Animation_anim_50_easing, Animation_anim_50_leftTangents, Animation_anim_50_rightTangents, Animation.CurrentTime);
        Postproc.CenterX = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_51_time, Animation_anim_51_left, Animation_anim_51_right, Animation_anim_51_easing, Animation_anim_51_leftTangents, Animation_anim_51_rightTangents, Animation.CurrentTime);
        Postproc.CenterY = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_52_time, Animation_anim_52_left, Animation_anim_52_right, Animation_anim_52_easing, Animation_anim_52_leftTangents, Animation_anim_52_rightTangents, Animation.CurrentTime);
        Postproc.Zoom = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_53_time, Animation_anim_53_left, Animation_anim_53_right, Animation_anim_53_easing, Animation_anim_53_leftTangents, Animation_anim_53_rightTangents, Animation.CurrentTime);
        Postproc.Blend = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_54_time, Animation_anim_54_left, Animation_anim_54_right, Animation_anim_54_easing, Animation_anim_54_leftTangents, Animation_anim_54_rightTangents, Animation.CurrentTime);
        Postproc.Resolution = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_55_time, Animation_anim_55_left, Animation_anim_55_right, Animation_anim_55_easing, Animation_anim_55_leftTangents, Animation_anim_55_rightTangents, Animation.CurrentTime);
        Postproc.Brightness = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_56_time, Animation_anim_56_left, Animation_anim_56_right, Animation_anim_56_easing, Animation_anim_56_leftTangents, Animation_anim_56_rightTangents, Animation.CurrentTime);
        // Inverted gets track 57's sampled value as is. Whether a value between keys means
        // anything to Postproc is not decided here.
        Postproc.Inverted = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_57_time, Animation_anim_57_left, Animation_anim_57_right, Animation_anim_57_easing, Animation_anim_57_leftTangents, Animation_anim_57_rightTangents, Animation.CurrentTime);
        // Tracks 58 to 60 become the X, Y and Z of TerrainPart1's OffsetGroundColor. The pattern
        // is the same as the vector writes above, with the unwritten components kept from the
        // copy.
        var anim_35 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_58_time, Animation_anim_58_left, Animation_anim_58_right, Animation_anim_58_easing, Animation_anim_58_leftTangents, Animation_anim_58_rightTangents, Animation.CurrentTime);
        var anim_36 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_59_time, Animation_anim_59_left, Animation_anim_59_right, Animation_anim_59_easing, Animation_anim_59_leftTangents, Animation_anim_59_rightTangents, Animation.CurrentTime);
        var anim_37 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_60_time, Animation_anim_60_left, Animation_anim_60_right, Animation_anim_60_easing, Animation_anim_60_leftTangents, Animation_anim_60_rightTangents, Animation.CurrentTime);
        var local_41 = TerrainPart1.OffsetGroundColor;
        local_41.X = anim_35;
        local_41.Y = anim_36;
        local_41.Z = anim_37;
        TerrainPart1.OffsetGroundColor = local_41;
        // DarkestColor takes one sampled value from track 61 directly, unlike the three-track
        // color properties on either side of it.
        TerrainPart1.DarkestColor = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_61_time, Animation_anim_61_left, Animation_anim_61_right, Animation_anim_61_easing, Animation_anim_61_leftTangents, Animation_anim_61_rightTangents, Animation.CurrentTime);
        // Tracks 62 to 64 fill VikingskipetColor on TerrainPart1 by copy, overwrite and assign
        // back.
        var anim_38 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_62_time, Animation_anim_62_left, Animation_anim_62_right, Animation_anim_62_easing, Animation_anim_62_leftTangents, Animation_anim_62_rightTangents, Animation.CurrentTime);
        var anim_39 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_63_time, Animation_anim_63_left, Animation_anim_63_right, Animation_anim_63_easing, Animation_anim_63_leftTangents, Animation_anim_63_rightTangents, Animation.CurrentTime);
        var anim_40 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_64_time, Animation_anim_64_left, Animation_anim_64_right, Animation_anim_64_easing, Animation_anim_64_leftTangents, Animation_anim_64_rightTangents, Animation.CurrentTime);
        var local_42 = TerrainPart1.VikingskipetColor;
        local_42.X = anim_38;
        local_42.Y = anim_39;
        local_42.Z = anim_40;
        TerrainPart1.VikingskipetColor = local_42;
        // For Transform2, rotation, tracks 65 to 67, is written before position, tracks 68 to 70,
        // which is the reverse of the camera's order. The two properties have separate tracks, so
        // the order changes only which setter runs first.
        var anim_41 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_65_time, Animation_anim_65_left, Animation_anim_65_right, Animation_anim_65_easing, Animation_anim_65_leftTangents, Animation_anim_65_rightTangents, Animation.CurrentTime);
        var anim_42 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_66_time, Animation_anim_66_left, Animation_anim_66_right, Animation_anim_66_easing, Animation_anim_66_leftTangents, Animation_anim_66_rightTangents, Animation.CurrentTime);
        var anim_43 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_67_time, Animation_anim_67_left, Animation_anim_67_right, Animation_anim_67_easing, Animation_anim_67_leftTangents, Animation_anim_67_rightTangents, Animation.CurrentTime);
        var local_49 = Transform2.RotationDegrees;
        local_49.X = anim_41;
        local_49.Y = anim_42;
        local_49.Z = anim_43;
        Transform2.RotationDegrees = local_49;
        // Tracks 68 to 70 become Transform2's position, sampled at the same current time as its
        // rotation just above.
        var anim_44 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_68_time, Animation_anim_68_left, Animation_anim_68_right, Animation_anim_68_easing, Animation_anim_68_leftTangents, Animation_anim_68_rightTangents, Animation.CurrentTime);
        var anim_45 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_69_time, Animation_anim_69_left, Animation_anim_69_right, Animation_anim_69_easing, Animation_anim_69_leftTangents, Animation_anim_69_rightTangents, Animation.CurrentTime);
        var anim_46 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_70_time, Animation_anim_70_left, Animation_anim_70_right, Animation_anim_70_easing, Animation_anim_70_leftTangents, Animation_anim_70_rightTangents, Animation.CurrentTime);
        var local_50 = Transform2.Position;
        local_50.X = anim_44;
        local_50.Y = anim_45;
        local_50.Z = anim_46;
        Transform2.Position = local_50;
        // Tracks 71 to 73 set Transform4's position, and tracks 74 to 76 below set its rotation.
        var anim_47 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_71_time, Animation_anim_71_left, Animation_anim_71_right, Animation_anim_71_easing, Animation_anim_71_leftTangents, Animation_anim_71_rightTangents, Animation.CurrentTime);
        var anim_48 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_72_time, Animation_anim_72_left, Animation_anim_72_right, Animation_anim_72_easing, Animation_anim_72_leftTangents, Animation_anim_72_rightTangents, Animation.CurrentTime);
        var anim_49 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_73_time, Animation_anim_73_left, Animation_anim_73_right, Animation_anim_73_easing, Animation_anim_73_leftTangents, Animation_anim_73_rightTangents, Animation.CurrentTime);
        var local_55 = Transform4.Position;
        local_55.X = anim_47;
        local_55.Y = anim_48;
        local_55.Z = anim_49;
        Transform4.Position = local_55;
        // Transform4's rotation comes from tracks 74 to 76, held in anim_50 to anim_52.
        var anim_50 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_74_time, Animation_anim_74_left, Animation_anim_74_right, Animation_anim_74_easing, Animation_anim_74_leftTangents, Animation_anim_74_rightTangents, Animation.CurrentTime);
        var anim_51 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_75_time, Animation_anim_75_left, Animation_anim_75_right, Animation_anim_75_easing, Animation_anim_75_leftTangents, Animation_anim_75_rightTangents, Animation.CurrentTime);
        var anim_52 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_76_time, Animation_anim_76_left, Animation_anim_76_right, Animation_anim_76_easing, Animation_anim_76_leftTangents, Animation_anim_76_rightTangents, Animation.CurrentTime);
        var local_56 = Transform4.RotationDegrees;
        local_56.X = anim_50;
        local_56.Y = anim_51;
        local_56.Z = anim_52;
        Transform4.RotationDegrees = local_56;
        // Tracks 77 to 79 set Transform180's position, and tracks 80 to 82 set its rotation right
        // after.
        var anim_53 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_77_time, Animation_anim_77_left, Animation_anim_77_right, Animation_anim_77_easing, Animation_anim_77_leftTangents, Animation_anim_77_rightTangents, Animation.CurrentTime);
        var anim_54 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_78_time, Animation_anim_78_left, Animation_anim_78_right, Animation_anim_78_easing, Animation_anim_78_leftTangents, Animation_anim_78_rightTangents, Animation.CurrentTime);
        var anim_55 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_79_time, Animation_anim_79_left, Animation_anim_79_right, Animation_anim_79_easing, Animation_anim_79_leftTangents, Animation_anim_79_rightTangents, Animation.CurrentTime);
        var local_57 = Transform180.Position;
        local_57.X = anim_53;
        local_57.Y = anim_54;
        local_57.Z = anim_55;
        Transform180.Position = local_57;
        // Tracks 80 to 82, held in anim_56 to anim_58, become Transform180's rotation degrees.
        var anim_56 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_80_time, Animation_anim_80_left, Animation_anim_80_right, Animation_anim_80_easing, Animation_anim_80_leftTangents, Animation_anim_80_rightTangents, Animation.CurrentTime);
        var anim_57 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_81_time, Animation_anim_81_left, Animation_anim_81_right, Animation_anim_81_easing, Animation_anim_81_leftTangents, Animation_anim_81_rightTangents, Animation.CurrentTime);
        var anim_58 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_82_time, Animation_anim_82_left, Animation_anim_82_right, Animation_anim_82_easing, Animation_anim_82_leftTangents, Animation_anim_82_rightTangents, Animation.CurrentTime);
        var local_58 = Transform180.RotationDegrees;
        local_58.X = anim_56;
        local_58.Y = anim_57;
        local_58.Z = anim_58;
        Transform180.RotationDegrees = local_58;
        // Transform19 has three animated vectors: position from tracks 83 to 85, scaling from 86
        // to 88 and rotation from 89 to 91.
        var anim_59 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_83_time, Animation_anim_83_left, Animation_anim_83_right, Animation_anim_83_easing, Animation_anim_83_leftTangents, Animation_anim_83_rightTangents, Animation.CurrentTime);
        var anim_60 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_84_time, Animation_anim_84_left, Animation_anim_84_right, Animation_anim_84_easing, Animation_anim_84_leftTangents, Animation_anim_84_rightTangents, Animation.CurrentTime);
        var anim_61 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_85_time, Animation_anim_85_left, Animation_anim_85_right, Animation_anim_85_easing, Animation_anim_85_leftTangents, Animation_anim_85_rightTangents, Animation.CurrentTime);
        var local_59 = Transform19.Position;
        local_59.X = anim_59;
        local_59.Y = anim_60;
        local_59.Z = anim_61;
        Transform19.Position = local_59;
        var anim_62 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_86_time, Animation_anim_86_left, Animation_anim_86_right, Animation_anim_86_easing, Animation_anim_86_leftTangents, Animation_anim_86_rightTangents, Animation.CurrentTime);
        var anim_63 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_87_time, Animation_anim_87_left, Animation_anim_87_right, Animation_anim_87_easing, Animation_anim_87_leftTangents, Animation_anim_87_rightTangents, Animation.CurrentTime);
        var anim_64 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_88_time, Animation_anim_88_left, Animation_anim_88_right, Animation_anim_88_easing, Animation_anim_88_leftTangents, Animation_anim_88_rightTangents, Animation.CurrentTime);
        // Scaling is overwritten on all three axes every call with no shared track. A uniform
        // scale therefore needs tracks 86, 87 and 88 to carry equal values; for example, keys of
        // 2, 2 and 2 give a scale of (2, 2, 2), while 2, 2 and 1 flatten Z.
        var local_60 = Transform19.Scaling;
        local_60.X = anim_62;
        local_60.Y = anim_63;
        local_60.Z = anim_64;
        Transform19.Scaling = local_60;
        // Tracks 89 to 91 become Transform19's rotation, written after its scaling.
        var anim_65 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_89_time, Animation_anim_89_left, Animation_anim_89_right, Animation_anim_89_easing, Animation_anim_89_leftTangents, Animation_anim_89_rightTangents, Animation.CurrentTime);
        var anim_66 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_90_time, Animation_anim_90_left, Animation_anim_90_right, Animation_anim_90_easing, Animation_anim_90_leftTangents, Animation_anim_90_rightTangents, Animation.CurrentTime);
        var anim_67 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_91_time, Animation_anim_91_left, Animation_anim_91_right, Animation_anim_91_easing, Animation_anim_91_leftTangents, Animation_anim_91_rightTangents, Animation.CurrentTime);
        var local_61 = Transform19.RotationDegrees;
        local_61.X = anim_65;
        local_61.Y = anim_66;
        local_61.Z = anim_67;
        Transform19.RotationDegrees = local_61;
        // Tracks 92 to 94 set the X, Y and Z of DefaultMaterial3's DiffuseColor. Any further
        // component stays as copied.
        var anim_68 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_92_time, Animation_anim_92_left, Animation_anim_92_right, Animation_anim_92_easing, Animation_anim_92_leftTangents, Animation_anim_92_rightTangents, Animation.CurrentTime);
        var anim_69 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_93_time, Animation_anim_93_left, Animation_anim_93_right, Animation_anim_93_easing, Animation_anim_93_leftTangents, Animation_anim_93_rightTangents, Animation.CurrentTime);
        var anim_70 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_94_time, Animation_anim_94_left, Animation_anim_94_right, Animation_anim_94_easing, Animation_anim_94_leftTangents, Animation_anim_94_rightTangents, Animation.CurrentTime);
        var local_65 = DefaultMaterial3.DiffuseColor;
        local_65.X = anim_68;
        local_65.Y = anim_69;
        local_65.Z = anim_70;
        DefaultMaterial3.DiffuseColor = local_65;
        // Tracks 95 to 97 become Transform41's position.
        var anim_71 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_95_time, Animation_anim_95_left, Animation_anim_95_right, Animation_anim_95_easing, Animation_anim_95_leftTangents, Animation_anim_95_rightTangents, Animation.CurrentTime);
        var anim_72 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_96_time, Animation_anim_96_left, Animation_anim_96_right, Animation_anim_96_easing, Animation_anim_96_leftTangents, Animation_anim_96_rightTangents, Animation.CurrentTime);
        var anim_73 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_97_time, Animation_anim_97_left, Animation_anim_97_right, Animation_anim_97_easing, Animation_anim_97_leftTangents, Animation_anim_97_rightTangents, Animation.CurrentTime);
        var local_69 = Transform41.Position;
        local_69.X = anim_71;
        local_69.Y = anim_72;
        local_69.Z = anim_73;
        Transform41.Position = local_69;
        // Track 98 feeds FloatNode1.Input. Tracks 99 and 100 then set FlickerNode1's Flicker and
        // Intensity, each written directly.
        FloatNode1.Input = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_98_time, Animation_anim_98_left, Animation_anim_98_right, Animation_anim_98_easing, Animation_anim_98_leftTangents, Animation_anim_98_rightTangents, Animation.CurrentTime);
        FlickerNode1.Flicker = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_99_time, Animation_anim_99_left, Animation_anim_99_right, Animation_anim_99_easing, Animation_anim_99_leftTangents, Animation_anim_99_rightTangents, Animation.CurrentTime);
        FlickerNode1.Intensity = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_100_time, Animation_anim_100_left, Animation_anim_100_right, Animation_anim_100_easing, Animation_anim_100_leftTangents, Animation_anim_100_rightTangents, Animation.CurrentTime);
        // Tracks 101 to 103 become FlickerNode1's Color by copy, overwrite and assign back, and
        // track 104 sets its Opacity right after.
        var anim_74 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_101_time, Animation_anim_101_left, Animation_anim_101_right, Animation_anim_101_easing, Animation_anim_101_leftTangents, Animation_anim_101_rightTangents, Animation.CurrentTime);
        var anim_75 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_102_time, Animation_anim_102_left, Animation_anim_102_right, Animation_anim_102_easing, Animation_anim_102_leftTangents, Animation_anim_102_rightTangents, Animation.CurrentTime);
        var anim_76 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_103_time, Animation_anim_103_left, Animation_anim_103_right, Animation_anim_103_easing, Animation_anim_103_leftTangents, Animation_anim_103_rightTangents, Animation.CurrentTime);
        var local_70 = FlickerNode1.Color;
        local_70.X = anim_74;
        local_70.Y = anim_75;
        local_70.Z = anim_76;
        FlickerNode1.Color = local_70;
        FlickerNode1.Opacity = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_104_time, Animation_anim_104_left, Animation_anim_104_right, Animation_anim_104_easing, Animation_anim_104_leftTangents, Animation_anim_104_rightTangents, Animation.CurrentTime);
        // CurrentNodeIndex on NewNodeSwitcher1 is set from track 105 like any other scalar, with
        // no rounding or range check in this method.
        NewNodeSwitcher1.CurrentNodeIndex = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_105_time, Animation_anim_105_left, Animation_anim_105_right, Animation_anim_105_easing, Animation_anim_105_leftTangents, Animation_anim_105_rightTangents, Animation.CurrentTime);
        // Tracks 106 to 108 set Tree1's TLength, BRecAngle and BDist. Each tree below is driven by
        // its own tracks, so copies do not follow Tree1's values.
        Tree1.TLength = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_106_time, Animation_anim_106_left, Animation_anim_106_right, Animation_anim_106_easing, Animation_anim_106_leftTangents, Animation_anim_106_rightTangents, Animation.CurrentTime);
        Tree1.BRecAngle = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_107_time, Animation_anim_107_left, Animation_anim_107_right, Animation_anim_107_easing, Animation_anim_107_leftTangents, Animation_anim_107_rightTangents, Animation.CurrentTime);
        Tree1.BDist = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_108_time, Animation_anim_108_left, Animation_anim_108_right, Animation_anim_108_easing, Animation_anim_108_leftTangents, Animation_anim_108_rightTangents, Animation.CurrentTime);
        // Tracks 109 to 111 set Transform37's position, and tracks 112 to 114 set its rotation.
        var anim_77 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_109_time, Animation_anim_109_left, Animation_anim_109_right, Animation_anim_109_easing, Animation_anim_109_leftTangents, Animation_anim_109_rightTangents, Animation.CurrentTime);
        var anim_78 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_110_time, Animation_anim_110_left, Animation_anim_110_right, Animation_anim_110_easing, Animation_anim_110_leftTangents, Animation_anim_110_rightTangents, Animation.CurrentTime);
        var anim_79 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_111_time, Animation_anim_111_left, Animation_anim_111_right, Animation_anim_111_easing, Animation_anim_111_leftTangents, Animation_anim_111_rightTangents, Animation.CurrentTime);
        var local_75 = Transform37.Position;
        local_75.X = anim_77;
        local_75.Y = anim_78;
        local_75.Z = anim_79;
        Transform37.Position = local_75;
        // Transform37's rotation comes from tracks 112 to 114, held in anim_80 to anim_82.
        var anim_80 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_112_time, Animation_anim_112_left, Animation_anim_112_right, Animation_anim_112_easing, Animation_anim_112_leftTangents, Animation_anim_112_rightTangents, Animation.CurrentTime);
        var anim_81 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_113_time, Animation_anim_113_left, Animation_anim_113_right, Animation_anim_113_easing, Animation_anim_113_leftTangents, Animation_anim_113_rightTangents, Animation.CurrentTime);
        var anim_82 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_114_time, Animation_anim_114_left, Animation_anim_114_right, Animation_anim_114_easing, Animation_anim_114_leftTangents, Animation_anim_114_rightTangents, Animation.CurrentTime);
        var local_76 = Transform37.RotationDegrees;
        local_76.X = anim_80;
        local_76.Y = anim_81;
        local_76.Z = anim_82;
        Transform37.RotationDegrees = local_76;
        // Tree_Copy gets its own TLength, BRecAngle and BDist from tracks 115 to 117.
        Tree_Copy.TLength = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_115_time, Animation_anim_115_left, Animation_anim_115_right, Animation_anim_115_easing, Animation_anim_115_leftTangents, Animation_anim_115_rightTangents, Animation.CurrentTime);
        Tree_Copy.BRecAngle = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_116_time, Animation_anim_116_left, Animation_anim_116_right, Animation_anim_116_easing, Animation_anim_116_leftTangents, Animation_anim_116_rightTangents, Animation.CurrentTime);
        Tree_Copy.BDist = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_117_time, Animation_anim_117_left, Animation_anim_117_right, Animation_anim_117_easing, Animation_anim_117_leftTangents, Animation_anim_117_rightTangents, Animation.CurrentTime);
        // Tracks 118 to 120 become Transform372's position.
        var anim_83 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_118_time, Animation_anim_118_left, Animation_anim_118_right, Animation_anim_118_easing, Animation_anim_118_leftTangents, Animation_anim_118_rightTangents, Animation.CurrentTime);
        var anim_84 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_119_time, Animation_anim_119_left, Animation_anim_119_right, Animation_anim_119_easing, Animation_anim_119_leftTangents, Animation_anim_119_rightTangents, Animation.CurrentTime);
        var anim_85 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_120_time, Animation_anim_120_left, Animation_anim_120_right, Animation_anim_120_easing, Animation_anim_120_leftTangents, Animation_anim_120_rightTangents, Animation.CurrentTime);
        var local_81 = Transform372.Position;
        local_81.X = anim_83;
        local_81.Y = anim_84;
        local_81.Z = anim_85;
        Transform372.Position = local_81;
        // Tracks 121 to 123 set TLength, BRecAngle and BDist on Tree_Copy_2.
        Tree_Copy_2.TLength = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_121_time, Animation_anim_121_left, Animation_anim_121_right, Animation_anim_121_easing, Animation_anim_121_leftTangents, Animation_anim_121_rightTangents, Animation.CurrentTime);
        Tree_Copy_2.BRecAngle = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_122_time, Animation_anim_122_left, Animation_anim_122_right, Animation_anim_122_easing, Animation_anim_122_leftTangents, Animation_anim_122_rightTangents, Animation.CurrentTime);
        Tree_Copy_2.BDist = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_123_time, Animation_anim_123_left, Animation_anim_123_right, Animation_anim_123_easing, Animation_anim_123_leftTangents, Animation_anim_123_rightTangents, Animation.CurrentTime);
        // Tracks 124 to 126 become Transform3722's position.
        var anim_86 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_124_time, Animation_anim_124_left, Animation_anim_124_right, Animation_anim_124_easing, Animation_anim_124_leftTangents, Animation_anim_124_rightTangents, Animation.CurrentTime);
        var anim_87 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_125_time, Animation_anim_125_left, Animation_anim_125_right, Animation_anim_125_easing, Animation_anim_125_leftTangents, Animation_anim_125_rightTangents, Animation.CurrentTime);
        var anim_88 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_126_time, Animation_anim_126_left, Animation_anim_126_right, Animation_anim_126_easing, Animation_anim_126_leftTangents, Animation_anim_126_rightTangents, Animation.CurrentTime);
        var local_85 = Transform3722.Position;
        local_85.X = anim_86;
        local_85.Y = anim_87;
        local_85.Z = anim_88;
        Transform3722.Position = local_85;
        // Tree_Copy_3 gets only TLength and BRecAngle, from tracks 127 and 128. This method never
        // writes its BDist.
        Tree_Copy_3.TLength = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_127_time, Animation_anim_127_left, Animation_anim_127_right, Animation_anim_127_easing, Animation_anim_127_leftTangents, Animation_anim_127_rightTangents, Animation.CurrentTime);
        Tree_Copy_3.BRecAngle = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_128_time, Animation_anim_128_left, Animation_anim_128_right, Animation_anim_128_easing, Animation_anim_128_leftTangents, Animation_anim_128_rightTangents, Animation.CurrentTime);
        // Tracks 129 to 131 become Transform37222's position.
        var anim_89 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_129_time, Animation_anim_129_left, Animation_anim_129_right, Animation_anim_129_easing, Animation_anim_129_leftTangents, Animation_anim_129_rightTangents, Animation.CurrentTime);
        var anim_90 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_130_time, Animation_anim_130_left, Animation_anim_130_right, Animation_anim_130_easing, Animation_anim_130_leftTangents, Animation_anim_130_rightTangents, Animation.CurrentTime);
        var anim_91 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_131_time, Animation_anim_131_left, Animation_anim_131_right, Animation_anim_131_easing, Animation_anim_131_leftTangents, Animation_anim_131_rightTangents, Animation.CurrentTime);
        var local_89 = Transform37222.Position;
        local_89.X = anim_89;
        local_89.Y = anim_90;
        local_89.Z = anim_91;
        Transform37222.Position = local_89;
        // Tree_Copy_4 gets TLength, BDepth and BRecAngle from tracks 132 to 134. It is the only
        // tree here whose BDepth is animated, and its BDist is not written.
        Tree_Copy_4.TLength = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_132_time, Animation_anim_132_left, Animation_anim_132_right, Animation_anim_132_easing, Animation_anim_132_leftTangents, Animation_anim_132_rightTangents, Animation.CurrentTime);
        Tree_Copy_4.BDepth = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_133_time, Animation_anim_133_left, Animation_anim_133_right, Animation_anim_133_easing, Animation_anim_133_leftTangents, Animation_anim_133_rightTangents, Animation.CurrentTime);
        Tree_Copy_4.BRecAngle = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_134_time, Animation_anim_134_left, Animation_anim_134_right, Animation_anim_134_easing, Animation_anim_134_leftTangents, Animation_anim_134_rightTangents, Animation.CurrentTime);
        // Tracks 135 to 137 are the last three sampled and set VikingskipetGlass's DiffuseColor.
        var anim_92 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_135_time, Animation_anim_135_left, Animation_anim_135_right, Animation_anim_135_easing, Animation_anim_135_leftTangents, Animation_anim_135_rightTangents, Animation.CurrentTime);
        var anim_93 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_136_time, Animation_anim_136_left, Animation_anim_136_right, Animation_anim_136_easing, Animation_anim_136_leftTangents, Animation_anim_136_rightTangents, Animation.CurrentTime);
        var anim_94 = Uno.Scenes.Designer.AnimationHelpers.Sample(Animation_anim_137_time, Animation_anim_137_left, Animation_anim_137_right, Animation_anim_137_easing, Animation_anim_137_leftTangents, Animation_anim_137_rightTangents, Animation.CurrentTime);
        var local_93 = VikingskipetGlass.DiffuseColor;
        local_93.X = anim_92;
        local_93.Y = anim_93;
        local_93.Z = anim_94;
        // This is the final write of the call. Tracks are not iterated, so a track is applied only
        // if it has its own Sample call wired to a target; adding one means adding its six fields
        // and such a line here.
        VikingskipetGlass.DiffuseColor = local_93;
    }
}
