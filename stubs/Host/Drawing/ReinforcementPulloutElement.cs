// Part of the stand-in for the CAD host's API: a mark content element that shows the pulled-out
// picture of a bar (its settings only; the stand-in's marks draw no content).
namespace Tekla.Structures.Drawing
{
    public class ReinforcementPulloutElement
    {
        public enum Rotation
        {
            X,
            Y,
            Z
        }

        public enum EndSymbols
        {
            Square,
            Arrow,
            Dot
        }

        public bool AutomaticScaling { get; set; } = true;

        public double ScaleX { get; set; }

        public double ScaleY { get; set; }

        public Rotation RotationAxis { get; set; }

        public EndSymbols EndSymbolType { get; set; }

        public bool Dimensioning { get; set; }

        public bool Exaggeration { get; set; }

        public bool BendingRadius { get; set; }

        public bool BendingAngle { get; set; }
    }
}
