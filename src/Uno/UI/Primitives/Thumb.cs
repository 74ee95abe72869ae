using Uno;
using Uno.Scenes;
using Uno.Drawing;

namespace Uno.UI.Primitives
{
 /* UI.Primitives.Thumb is a basic thumb/drag part of sliders and things like that,
     has no UI representation
 */
 public class Thumb : Uno.UI.Control
 {
  public Thumb()
  {

  }
 }
}
