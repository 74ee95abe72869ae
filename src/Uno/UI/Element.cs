/*
 * Lays out, draws and routes input for a tree of UI elements whose layout and look come from style
 * properties. Drawing an element with Draw(origin) first runs OnValidate, which measures and then
 * arranges it when its layout is dirty, and then paints it either directly or through a cached
 * offscreen framebuffer. Measure caches its inputs and stores DesiredSize, and Arrange turns that
 * into ActualPosition and ActualSize through PerformPlacement. InvalidateLayout and
 * InvalidateVisual mark the element and every ancestor dirty. Input events are dispatched by
 * runtime type to overridable handlers, and each handler passes the event on to the parent.
 */
using System;
using Uno;
using Uno.Scenes;
using Uno.Drawing;
using Uno.Graphics;
using Uno.Content.Fonts;
using Uno.Styling;
using Uno.Collections;

using Uno.Designer;

/*
    The element class is the base class for all UI components.
    It contain useful layouting and style functionality
*/

namespace Uno.UI
{
 public class Element : Styleable, INode
 {
  /// <summary>
  /// The default of 1 leaves scale unchanged. AbsoluteZoom multiplies these values up the parent
  /// chain, and a root's result becomes the context's ResolutionMultiplier in OnValidate.
  /// </summary>
  [Hide] public static StyleProperty<Element, float> LocalZoomProperty = new StyleProperty<Element, float>(1);
  Float2 _actualPosition;

  [Hide] public Float2 ActualPosition { get { return _actualPosition; } }

  Float2 _actualSize;

  [Hide] public Float2 ActualSize { get { return _actualSize; } }

  [Hide] public float AbsoluteZoom
  {
   // Worked example: a parent with LocalZoom 2 and a child with LocalZoom 1.5 gives the child an
   // AbsoluteZoom of 3.
   get { return ParentElement != null ? ParentElement.AbsoluteZoom * GetValue(LocalZoomProperty) : GetValue(LocalZoomProperty); }
  }

  /// <summary>
  /// This is null both at the root and when the parent is an INode that is not an Element. In both
  /// cases the root-only branches in Draw(), Arrange and OnValidate apply.
  /// </summary>
  [Hide] public Element ParentElement { get { return Parent as Element; } }

  protected override Styling.Styleable StyleParent { get { return Parent as Styling.Styleable; } }

  public virtual INode Parent { get { return _parent; } }

  int frameIndex;
  int fixedFrameIndex;
  INode _parent;

  /// <summary>
  /// This holds the element's offscreen rendering. _visualValidFrames counts draws since the last
  /// InvalidateVisual and gates caching, and _visualDirty means the cached pixels are stale.
  /// </summary>
  internal Temporal<Uno.Graphics.Framebuffer> _visualCache;
  int _visualValidFrames;
  bool _visualDirty;
  bool _layoutDirty;

  public Element()
  {
   // Both flags start set so the first Draw lays the element out, and the first cached draw
   // repaints the framebuffer.
   _visualDirty = true;
   _layoutDirty = true;
  }

  [Hide] public virtual bool PrefersCaching { get { return true; } }

  float Area { get { return ActualSize.X * ActualSize.Y; } }

  public virtual void Initialize()
  {
   OnInitialize();
  }

  protected virtual void OnInitialize()
  {

  }

  public virtual void Update()
  {
   // OnUpdate runs at most once per frame index, even if several paths call Update in the same
   // frame.
   if (frameIndex == Uno.Scenes.Context.FrameIndex)
    return;

   frameIndex = Uno.Scenes.Context.FrameIndex;
   OnUpdate();
  }

  protected internal virtual void OnUpdate()
  {

  }

  public virtual void FixedUpdate()
  {
   // This is the same once-per-index guard as Update, keyed on the fixed-step frame index.
   if (fixedFrameIndex == Uno.Scenes.Context.FixedFrameIndex)
    return;

   fixedFrameIndex = Uno.Scenes.Context.FixedFrameIndex;
   OnFixedUpdate();
  }

  protected internal virtual void OnFixedUpdate()
  {

  }

  protected override void OnStylePropertyChanged(object property)
  {
   // A changed style value can alter both size and appearance, so both are invalidated before the
   // base handling runs.
   InvalidateLayout();
   InvalidateVisual();
   base.OnStylePropertyChanged(property);
  }

  protected internal virtual void OnAdded(INode parent)
  {
   // The parent is stored first because the invalidation walks below climb ParentElement and must
   // reach the new ancestors.
   _parent = parent;

   InvalidateLayout();
   InvalidateVisual();
   InvalidateStyle();
  }

  protected internal virtual void OnRemoved(INode parent)
  {
   // Only the current parent clears the link. Invalidation runs while _parent still points at the
   // old parent so that the old ancestors get marked dirty, and style is invalidated in every
   // case.
   if (_parent == parent)
   {
    InvalidateLayout();
    InvalidateVisual();
    _parent = null;
   }

   InvalidateStyle();
  }

  void INode.OnAdded(INode parent)
  {
   OnAdded(parent);
  }

  void INode.OnRemoved(INode parent)
  {
   OnRemoved(parent);
  }

  public virtual Float2 FromAbsolute(Float2 absolutePoint)
  {
   // This subtracts ActualPosition at every level. Example: a child at (5,5) under a parent at
   // (10,10) maps the absolute point (16,16) to (1,1).
   return (ParentElement != null ? ParentElement.FromAbsolute(absolutePoint) : absolutePoint) - _actualPosition;
  }

  public virtual Float2 ToAbsolute(Float2 localPoint)
  {
   // This is the inverse of FromAbsolute. With the same tree, (1,1) becomes (5,5)+(10,10)+(1,1) =
   // (16,16).
   return _actualPosition + (ParentElement != null ? ParentElement.ToAbsolute(localPoint) : localPoint);
  }

  public virtual bool HitTest(Float2 c)
  {
   Float2 relative = FromAbsolute(c);

   // Both edges count as hits. For a 100x50 element, local (0,0) and (100,50) hit, while
   // (100.5,10) misses.
   return !(relative.X < 0 || relative.Y < 0 || relative.X > ActualSize.X || relative.Y > ActualSize.Y);
  }

  public virtual bool Traverse(System.Predicate<Uno.Scenes.INode> visit)
  {
   // Only this element is offered to the predicate. A null predicate, or one that returns false,
   // yields false.
   if(visit != null && visit(this))
    return true;

   return false;
  }

  protected void PerformPlacement(Float2 position, Float2 size)
  {
   // Negative sizes are clamped per axis, so (-5,30) becomes (0,30).
   Float2 safeSize = Math.Max(size, new Float2(0));

   // An unchanged placement returns before InvalidateVisual, so the visual cache and its
   // valid-frame count survive a re-arrange that moves nothing.
   if (position.X == _actualPosition.X && position.Y == _actualPosition.Y )
    if (safeSize.X == _actualSize.X && safeSize.Y == _actualSize.Y )
     return;

   _actualPosition = position;
   _actualSize = safeSize;

   InvalidateVisual();
  }

  public void InvalidateVisual()
  {
   Element e = this;

   // Resetting _visualValidFrames up the whole chain makes each ancestor wait again before it may
   // draw from its cache.
   while (e != null)
   {
    e._visualDirty = true;
    e._visualValidFrames = 0;
    e = e.ParentElement;
   }
  }

  public void InvalidateLayout()
  {
   Element e = this;

   while (e != null)
   {
    // Every ancestor is marked, so the next OnValidate at any level re-measures down to this
    // element.
    e._layoutDirty = true;
    e = e.ParentElement;
   }
  }

  public float X { [Hide] get { return GetValue(XProperty); } }
  public float Y { [Hide] get { return GetValue(YProperty); } }

  [Hide] public Float2 Position { get { return new Float2(X, Y); } }

  public float Width { [Hide] get { return GetValue(WidthProperty); } }
  public float Height { [Hide] get { return GetValue(HeightProperty); } }
  public float MinWidth { [Hide] get { return GetValue(MinWidthProperty); } }
  public float MinHeight { [Hide] get { return GetValue(MinHeightProperty); } }

  public HorizontalAlignment HorizontalAlignment { [Hide] get { return GetValue(HorizontalAlignmentProperty); } [Hide] set { SetValue(HorizontalAlignmentProperty, value); } }
  public VerticalAlignment VerticalAlignment { [Hide] get { return GetValue(VerticalAlignmentProperty); } [Hide] set { SetValue(VerticalAlignmentProperty, value); } }
  
  public Float4 Margin { [Hide] get { return GetValue(MarginProperty); } [Hide] set { SetValue(MarginProperty, value); } }
  public Float4 Padding { [Hide] get { return GetValue(PaddingProperty); } }

  [Group("Layout"), DesignerName("X"), Extension] public static Uno.Styling.StyleProperty<Element, float> XProperty = new Uno.Styling.StyleProperty<Element, float>(0);
  [Group("Layout"), DesignerName("Y"), Extension] public static Uno.Styling.StyleProperty<Element, float> YProperty = new Uno.Styling.StyleProperty<Element, float>(0);
  [Group("Layout"), DesignerName("Width"), Extension] public static StyleProperty<Element, float> WidthProperty = new Uno.Styling.StyleProperty<Element, float>(0);
  [Group("Layout"), DesignerName("Height"), Extension] public static StyleProperty<Element, float> HeightProperty = new StyleProperty<Element, float>(0);

  [Group("Layout"), DesignerName("Minimum width"), Extension] public static StyleProperty<Element, float> MinWidthProperty = new StyleProperty<Element, float>(0);
  [Group("Layout"), DesignerName("Minimum height"), Extension] public static StyleProperty<Element, float> MinHeightProperty = new StyleProperty<Element, float>(0);

  [Group("Layout"), DesignerName("Horizontal alignment"), Extension] public static StyleProperty<Element, HorizontalAlignment> HorizontalAlignmentProperty = new StyleProperty<Element, HorizontalAlignment>(HorizontalAlignment.Stretch);
  [Group("Layout"), DesignerName("Vertical alignment"), Extension] public static StyleProperty<Element, VerticalAlignment> VerticalAlignmentProperty = new StyleProperty<Element, VerticalAlignment>(VerticalAlignment.Stretch);

  [Group("Layout"), DesignerName("Margin"), Extension] public static StyleProperty<Element, Float4> MarginProperty = new StyleProperty<Element, Float4>(new Float4(0));
  [Group("Layout"), DesignerName("Padding"), Extension] public static StyleProperty<Element, Float4> PaddingProperty = new StyleProperty<Element, Float4>(new Float4(0));

  Float2 _DesiredSize;

  [Hide] public Float2 DesiredSize { get { return _DesiredSize; } private set { _DesiredSize = value; } }

  [Hide] protected internal Float2 DesiredSizeWithMargin
  {
   get
   {
    Float4 margin = Margin;
    // X and Z add to the width, and Y and W add to the height. Example: DesiredSize (100,50) with
    // margin (5,10,5,10) gives (110,70).
    return DesiredSize + new Float2(margin.X, margin.Y) + new Float2(margin.Z, margin.W);
   }
  }

  Float2 _measureSizeCache;
  MeasureFlags _measureFlagsCache;

  public void Measure(Float2 availableSize, MeasureFlags flags)
  {
   // A measure is skipped only when layout is clean and the size and flags equal the last call.
   if (!_layoutDirty && availableSize.X == _measureSizeCache.X &&
    availableSize.Y == _measureSizeCache.Y && _measureFlagsCache == flags)
    return;

   _measureSizeCache = availableSize;
   _measureFlagsCache = flags;
   // The flag stays set so the following Arrange cannot take its early return. Only Arrange clears
   // it.
   _layoutDirty = true;

   // Minimum flags from the caller zero the available axis before anything else.
   if ((flags & MeasureFlags.UseMinimumHorizontal) == MeasureFlags.UseMinimumHorizontal)
    availableSize.X = 0;
   if ((flags & MeasureFlags.UseMinimumVertical) == MeasureFlags.UseMinimumVertical)
    availableSize.Y = 0;

   // A non-stretch alignment adds the minimum flag after the zeroing step, so this element's
   // available size stays intact, but MeasureOverride is asked for its minimum on that axis.
   if (HorizontalAlignment != HorizontalAlignment.Stretch)
    flags |= MeasureFlags.UseMinimumHorizontal;

   if (VerticalAlignment != VerticalAlignment.Stretch)
    flags |= MeasureFlags.UseMinimumVertical;

   Float4 margin = Margin;
   Float2 cavail = availableSize - new Float2(margin.X, margin.Y) - new Float2(margin.Z, margin.W);

   // An explicit Width replaces the available width and clears the minimum flag, so content is
   // measured against the fixed width.
   if (HasValue(WidthProperty))
   {
    cavail.X = Width;
    flags = flags & ~MeasureFlags.UseMinimumHorizontal;
   }
   if (HasValue(HeightProperty))
   {
    cavail.Y = Height;
    flags = flags & ~MeasureFlags.UseMinimumVertical;
   }

   Float4 padding = Padding;
   Float2 paddingMargin = new Float2(padding.X, padding.Y) + new Float2(padding.Z, padding.W);

   // Worked example: available (200,100), flags with no minimum bits, HorizontalAlignment Center,
   // margin 10 all round and padding 5 all round. cavail becomes (180,80), and MeasureOverride
   // gets (170,70) with UseMinimumHorizontal. With MinWidth 0 it returns (0,70), and adding
   // padding gives DesiredSize (10,80).
   Float2 cds = MeasureOverride(cavail - paddingMargin, flags) + paddingMargin;

   // Explicit Width and Height override whatever the content reported.
   if (HasValue(WidthProperty))
    cds.X = Width;
   if (HasValue(HeightProperty))
    cds.Y = Height;

   DesiredSize = cds;
  }

  protected Float2 ApplyMinSize(Float2 availableSize, Float2 minSize, MeasureFlags flags)
  {
   // Only axes flagged for minimum are replaced, using the larger of minSize and MinWidth or
   // MinHeight. Other axes keep the available size.
   if ((flags & MeasureFlags.UseMinimumHorizontal) == MeasureFlags.UseMinimumHorizontal)
    availableSize.X = Math.Max(minSize.X, MinWidth);

   if ((flags & MeasureFlags.UseMinimumVertical) == MeasureFlags.UseMinimumVertical)
    availableSize.Y = Math.Max(minSize.Y, MinHeight);

   return availableSize;
  }

  protected virtual Float2 MeasureOverride(Float2 availableSize, MeasureFlags flags)
  {
   // With no content, an element wants its minimum size on minimum axes and all available space
   // otherwise.
   return ApplyMinSize(availableSize, new Float2(0), flags);
  }

  Float2 _positionCache;
  Float2 _arrangeSizeCache;

  public void Arrange(Float2 position, Float2 availableSize)
  {
   // This is the same cache rule as Measure, keyed on position and size.
   if (!_layoutDirty && position.X == _positionCache.X && position.Y == _positionCache.Y
    && availableSize.X == _arrangeSizeCache.X && availableSize.Y == _arrangeSizeCache.Y)
    return;

   _positionCache = position;
   _arrangeSizeCache = availableSize;

   Float4 margin = Margin;

   Float2 cavail = availableSize - new Float2(margin.X, margin.Y) - new Float2(margin.Z, margin.W);
   // The default ArrangeOverride returns DesiredSize, so the element is placed at its desired
   // size, not at the full space it was given.
   Float2 cres = ArrangeOverride(cavail);

   Float2 n = position;

   // A root with an explicit X uses it as is, and margin and alignment are ignored on that axis.
   if (ParentElement == null && HasValue(XProperty))
    n.X = GetValue(XProperty);
   else
   {
    n.X += margin.X;

    switch (HorizontalAlignment)
    {
     case HorizontalAlignment.Stretch:
     case HorizontalAlignment.Left:
      // n.X stays
      break;
     case HorizontalAlignment.Center:
      // Continuing the Measure example from position 0: n.X = 10 + (180 - 10) * 0.5 = 95. Right
      // alignment would give 10 + 170 = 180.
      n.X += (cavail.X - cres.X) * 0.5f;
      break;
     case HorizontalAlignment.Right:
      n.X += (cavail.X - cres.X);
      break;
    }
   }

   if (ParentElement == null && HasValue(YProperty))
    n.Y = GetValue(YProperty);
   else
   {
    n.Y += margin.Y;

    switch (VerticalAlignment)
    {
     case VerticalAlignment.Stretch:
     case VerticalAlignment.Top:
      // n.Y stays
      break;
     case VerticalAlignment.Center:
      n.Y += (cavail.Y - cres.Y) * 0.5f;
      break;
     case VerticalAlignment.Bottom:
      n.Y += (cavail.Y - cres.Y);
      break;
    }
   }

   // PerformPlacement invalidates the visual only if the placement actually changed.
   PerformPlacement(n, cres);

   // Clearing the flag here, and nowhere else, lets the next Measure and Arrange with equal inputs
   // return early.
   _layoutDirty = false;
  }

  protected virtual Float2 ArrangeOverride(Float2 avsize)
  {
   return DesiredSize;
  }

  /// <summary>
  /// Unlike the style properties further down, this one is not created with PropertyFlags.Inherit.
  /// </summary>
  public static StyleProperty<Element, bool> IsFocusReleaserProperty = new StyleProperty<Element, bool>(true, PropertyFlags.None);

  [Hide] public bool IsFocused { get { return Input.FocusedObject == this; } }
  [Hide] public bool IsFocusReleaser { get { return GetValue(IsFocusReleaserProperty); } }

  public virtual void RaiseEvent(SceneEventArgs args)
  {
   // An already handled event skips this element's handlers unless RaiseHandledEvents is
   // overridden, but it still bubbles up.
   if(args.IsHandled && !RaiseHandledEvents)
   {
    BubbleEvent(args);
    return;
   }

   // The type checks run in this order and the first match wins. Anything unmatched goes to
   // OnUnknownEvent.
   if(args is PointerMoveArgs)
   {
    OnPointerMove((PointerMoveArgs)args);
   }
   else if(args is PointerDownArgs)
   {
    OnPointerDown((PointerDownArgs)args);
   }
   else if(args is PointerUpArgs)
   {
    OnPointerUp((PointerUpArgs)args);
   }
   else if(args is KeyDownArgs)
   {
    OnKeyDown((KeyDownArgs)args);
   }
   else if(args is KeyUpArgs)
   {
    OnKeyUp((KeyUpArgs)args);
   }
   else if(args is TextInputArgs)
   {
    OnTextInput((TextInputArgs)args);
   }
   else if(args is GotFocusArgs)
   {
    OnGotFocus((GotFocusArgs)args);
   }
   else if(args is LostFocusArgs)
   {
    OnLostFocus((LostFocusArgs)args);
   }
   else
   {
    OnUnknownEvent(args);
   }
  }

  protected void BubbleEvent(SceneEventArgs args)
  {
   if(Parent == null)
    return;

   // Bubbling uses Parent, not ParentElement, so a non-Element parent node also receives the
   // event.
   Parent.RaiseEvent(args);
  }

  protected virtual bool RaiseHandledEvents { get { return false; } }

  public virtual void OnUnknownEvent(SceneEventArgs args)
  {
   BubbleEvent(args);
  }

  public virtual void HitTest(HitTestArgs args)
  {
   // Only this element is tested and registered with args.
   if(HitTest(args.PointCoord))
    args.Hit(this);
  }

  [Hide] public Float4 Color { get { return GetValue(ColorProperty); } }
  [Hide] public Brush Brush { get { return GetValue(BrushProperty); } }

  [Hide] public Uno.Content.Fonts.FontFace Font { get { return GetValue(FontProperty); } }
  [Hide] public float FontSize { get { return GetValue(FontSizeProperty); } }
  [Hide] public Float4 ForegroundColor { get { return GetValue(ForegroundColorProperty); } }

  /// <summary>
  /// These look properties are created with PropertyFlags.Inherit, unlike the layout properties
  /// above.
  /// </summary>
  [Extension, Group("Style"), DesignerName("Color"), Color] public static StyleProperty<Element, Float4> ColorProperty = new StyleProperty<Element, Float4>(new Float4(1, 1, 1, 1), PropertyFlags.Inherit);
  [Extension, Group("Style"), DesignerName("Brush"), Inline] public static StyleProperty<Element, Brush> BrushProperty = new StyleProperty<Element, Brush>(default(Brush), PropertyFlags.Inherit);

  [Extension, Group("Style"), DesignerName("Font")] public static StyleProperty<Element, Uno.Content.Fonts.FontFace> FontProperty = new StyleProperty<Element, Uno.Content.Fonts.FontFace>(default(Uno.Content.Fonts.FontFace), PropertyFlags.Inherit);
  [Extension, Group("Style"), DesignerName("Font size")] public static StyleProperty<Element, float> FontSizeProperty = new StyleProperty<Element, float>(12, PropertyFlags.Inherit);
  [Extension, Group("Style"), DesignerName("Foreground color"), Color] public static StyleProperty<Element, Float4> ForegroundColorProperty = new StyleProperty<Element, Float4>(new Float4(1, 1, 1, 1), PropertyFlags.Inherit);

  /// <summary>
  /// One instance is shared by every element without a Brush, and GetReadyBrush retargets it on
  /// each call.
  /// </summary>
  protected static Brush DefaultBrush = new Brush();

  SceneEventHandler GotFocus;
  SceneEventHandler LostFocus;

  PointerDownHandler PointerDown;
  PointerUpHandler PointerUp;
  PointerMoveHandler PointerMove;

  KeyDownHandler KeyDown;
  KeyUpHandler KeyUp;

  TextInputHandler TextInput;

  public void Focus()
  {
   Input.FocusedObject = this;
  }

  protected virtual void OnGotFocus(GotFocusArgs args)
  {
   if(GotFocus != null)
    GotFocus(this, args);

   BubbleEvent(args);
  }

  protected virtual void OnLostFocus(LostFocusArgs args)
  {
   if(LostFocus != null)
    LostFocus(this, args);

   BubbleEvent(args);
  }

  protected virtual void OnPointerDown(PointerDownArgs args)
  {
   // Focus is cleared before handlers run. Because the event bubbles, any ancestor that keeps the
   // default of true clears it as well.
   if(IsFocusReleaser)
    Input.FocusedObject = null;

   if(PointerDown != null)
    PointerDown(this, args);

   BubbleEvent(args);
  }

  protected virtual void OnPointerMove(PointerMoveArgs args)
  {
   if(PointerMove != null)
    PointerMove(this, args);

   BubbleEvent(args);
  }

  protected virtual void OnPointerUp(PointerUpArgs args)
  {
   if(PointerUp != null)
    PointerUp(this, args);

   BubbleEvent(args);
  }

  protected virtual void OnKeyDown(KeyDownArgs args)
  {
   // Key and text handlers fire only on the focused element, but the event bubbles in every case.
   if(IsFocused)
   {
    if(KeyDown != null)
     KeyDown(this, args);
   }

   BubbleEvent(args);
  }

  protected virtual void OnKeyUp(KeyUpArgs args)
  {
   if(IsFocused)
   {
    if(KeyUp != null)
     KeyUp(this, args);
   }

   BubbleEvent(args);
  }

  protected virtual void OnTextInput(TextInputArgs args)
  {
   if(IsFocused)
   {
    if(TextInput != null)
     TextInput(this, args);
   }

   BubbleEvent(args);
  }

  protected Brush GetReadyBrush()
  {
   Brush b = Brush;

   // With no Brush and a Color alpha of 0, there is nothing to paint. For example, (1,1,1,0) makes
   // OnDraw return early.
   if(b == null)
   {
    if(Color.W == 0)
     return null;

    b = DefaultBrush;
   }

   // The brush is pointed at this element and its texture target is reset each time, because a
   // brush, the default one included, may be shared.
   b.TargetElement = this;
   b.TargetTexture = null;

   return b;
  }

  protected virtual void OnDraw(Float2 origin)
  {
   Brush b = GetReadyBrush();

   if(b == null)
    return;

   Uno.Drawing.RoundedRectangle.Draw(origin, ActualSize, b, 0);
  }

  /// <summary>
  /// This is set while painting into a cache framebuffer so that descendants drawn in that pass
  /// draw directly instead of caching.
  /// </summary>
  internal static bool _caching;

  Float2 cachedRenderTargetSize;

  public virtual void Draw()
  {
   if(ParentElement != null)
    throw new Exception("Cannot call Draw() on non-root UI Elements, call Draw(float2) instead");

   // Caching is turned off for this call and the previous value is restored afterwards.
   Uno.Scenes.Context.Flush();
   bool oldCaching = _caching;
   _caching = false;
   Draw(new Float2(0));
   _caching = oldCaching;
  }

  bool IsInteger(Float2 v)
  {
   return v.X == Math.Floor(v.X) && v.Y == Math.Floor(v.Y);
  }

  public void Draw(Float2 origin)
  {
   OnValidate();

   // Caching needs an area above 20000 (200x150 qualifies, 100x100 does not) and an integer size.
   // It also needs the visual to be unchanged for more than two draws: after an invalidation the
   // counter reads 0, 1 and 2 on the first three draws, so the fourth draw is the first to cache.
   if(!_caching && Area > 20000 && _visualValidFrames > 2 && PrefersCaching && IsInteger(ActualSize))
   {
    ValidateVisualCache();
    CompositeVisualCache(origin + ActualPosition);
   }
   else
   {
    OnDraw(origin + ActualPosition);
   }

   _visualValidFrames++;
  }

  void ValidateVisualCache()
  {
   // The framebuffer size is in pixels. Example: 300x200 at a multiplier of 2 gives 600x400, with
   // fractions truncated.
   int x = (int)(ActualSize.X * Uno.Scenes.Context.ResolutionMultiplier);
   int y = (int)(ActualSize.Y * Uno.Scenes.Context.ResolutionMultiplier);

   // A cache of the wrong pixel size is discarded and then replaced below.
   if (_visualCache != null && _visualCache.HasObject && (_visualCache.Object.Size.X != x || _visualCache.Object.Size.Y != y))
   {
    _visualCache.Kill();
    _visualCache = null;
   }

   if (_visualCache == null || !_visualCache.HasObject)
   {
    _visualCache = Uno.Scenes.FramebufferPool.GetTemporal(x, y, Uno.Graphics.Format.RGBA8888, false, 1);
    // A newly obtained framebuffer has no content yet, so it must be painted.
    _visualDirty = true;
   }

   if (_visualDirty)
   {
    _visualDirty = false;
    // The element paints at local origin (0,0) into a transparent target. CompositeVisualCache
    // later places the result at the real position.
    Uno.Scenes.Context.PushRenderTarget(_visualCache.Object, true);
    Uno.Scenes.Context.Clear(new Float4(0, 0, 0, 0), 1);
    _caching = true;
    OnDraw(new Float2(0));
    Uno.Scenes.Context.PopRenderTarget();
   }

   // This runs on every cached draw, even when nothing was repainted.
   _visualCache.ExtendLife(1);
  }

  void CompositeVisualCache(Float2 position)
  {
   // The element and its screen position are handed to the shared compositor.
   Compositor.Instance.Composit(this, position);
  }

  void OnValidate()
  {
   if (ParentElement == null)
   {
    // For a root, a change in render target size, including the first draw from a zero size,
    // forces a new layout.
    if (cachedRenderTargetSize.X != Uno.Scenes.Context.RenderTarget.Size.X || cachedRenderTargetSize.Y != Uno.Scenes.Context.RenderTarget.Size.Y)
    {
     cachedRenderTargetSize = Uno.Scenes.Context.RenderTarget.Size;
     InvalidateLayout();
    }
   }

   if (_layoutDirty)
   {
    if (ParentElement == null)
    {
     // The root's zoom sets the pixel multiplier before layout, and layout runs in virtual
     // resolution units.
     Uno.Scenes.Context.ResolutionMultiplier = AbsoluteZoom;
     Measure(Uno.Scenes.Context.VirtualResolution, MeasureFlags.Fill);
     Arrange(new Float2(0), Uno.Scenes.Context.VirtualResolution);
    }
    else
    {
     // Non-root elements lay out inside their parent's ActualSize at local position (0,0).
     Measure(ParentElement.ActualSize, MeasureFlags.Fill);
     Arrange(new Float2(0), ParentElement.ActualSize);
    }
   }
  }
 }
}
