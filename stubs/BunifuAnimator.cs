// Stand-in for the BunifuAnimatorNS transition component: it only stores the settings the
// designers give it. Nothing is animated with it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BunifuAnimatorNS
{
    public enum AnimationType { HorizSlide }

    public enum DecorationType { None }

    public class Animation
    {
        public bool AnimateOnlyDifferences { get; set; }
        public PointF BlindCoeff { get; set; }
        public float LeafCoeff { get; set; }
        public float MaxTime { get; set; }
        public float MinTime { get; set; }
        public PointF MosaicCoeff { get; set; }
        public PointF MosaicShift { get; set; }
        public int MosaicSize { get; set; }
        public Padding Padding { get; set; }
        public float RotateCoeff { get; set; }
        public float RotateLimit { get; set; }
        public PointF ScaleCoeff { get; set; }
        public PointF SlideCoeff { get; set; }
        public float TimeCoeff { get; set; }
        public float TransparencyCoeff { get; set; }
    }

    public class BunifuTransition : Component
    {
        public BunifuTransition(IContainer container)
        {
            container.Add(this);
        }

        public AnimationType AnimationType { get; set; }
        public Cursor Cursor { get; set; }
        public Animation DefaultAnimation { get; set; }
        public float TimeStep { get; set; }

        public void SetDecoration(Control control, DecorationType decoration)
        {
        }
    }
}
