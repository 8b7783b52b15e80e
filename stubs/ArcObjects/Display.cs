// Stand-in for the ESRI.ArcGIS.Display part of ESRI ArcObjects, written for this add-in.
using System;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Display
{
    public interface IColor { }
    public interface IColorRamp { }
    public interface ISymbol { }

    public interface IAlgorithmicColorRamp
    {
        void CreateRamp(out bool ok);
        IColor FromColor { set; }
        IColor get_Color(int Index);
        int Size { set; }
        IColor ToColor { set; }
    }

    public interface IDisplayTransformation { IPoint ToMapPoint(int X, int Y); }

    public interface IScreenDisplay { IDisplayTransformation DisplayTransformation { get; } }

    public interface IAppDisplay : IScreenDisplay { }

    public interface IFillSymbol { IColor Color { set; } }

    public interface ISimpleFillSymbol : IFillSymbol { }

    public interface IRgbColor : IColor
    {
        int Blue { set; }
        int Green { set; }
        int Red { set; }
        bool UseWindowsDithering { set; }
    }

    public class AlgorithmicColorRamp : IAlgorithmicColorRamp, IColorRamp
    {
        public IColor FromColor { get; set; }
        public IColor ToColor { get; set; }
        public int Size { get; set; }
        public RgbColor[] Colors = new RgbColor[0];

        /// <summary>Size colours from FromColor to ToColor, evenly in RGB.</summary>
        public void CreateRamp(out bool ok)
        {
            // The ramp works only when both end colours are RgbColor. Any other IColor, or a Size
            // of 0, leaves ok false and the ramp empty, whereas ArcObjects ramps between IColor
            // ends of other kinds.
            RgbColor a = FromColor as RgbColor, b = ToColor as RgbColor;
            ok = a != null && b != null && Size > 0;
            Colors = new RgbColor[ok ? Size : 0];
            for (int i = 0; i < Colors.Length; i++)
            {
                double t = Size == 1 ? 0 : (double)i / (Size - 1);
                Colors[i] = new RgbColor { Red = Mix(a.Red, b.Red, t), Green = Mix(a.Green, b.Green, t), Blue = Mix(a.Blue, b.Blue, t) };
            }
        }
        private static int Mix(int a, int b, double t) { return (int)Math.Round(a + (b - a) * t); }
        public IColor get_Color(int Index) { return Index < Colors.Length ? Colors[Index] : null; }
    }

    public class RgbColor : IRgbColor
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
        public bool UseWindowsDithering { get; set; }
    }

    public class SimpleFillSymbol : ISimpleFillSymbol, ISymbol
    {
        public IColor Color { get; set; }
    }
}
