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
        public void CreateRamp(out bool ok) { throw new NotImplementedException(); }
        public IColor get_Color(int Index) { throw new NotImplementedException(); }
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
