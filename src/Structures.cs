using System;

namespace HelioViewer
{
    /// <summary>
    /// The observer's position in degrees; longitude is east positive.
    /// </summary>
    public struct ObserverType
    {
        public double Lat, Long;
    }

    /// <summary>
    /// The loaded solar image: its folder, the fitted disk centre and radius in pixels, and the
    /// edge points found around the disk (Check 2 for the points used in the fit).
    /// </summary>
    public struct inputstructure
    {
        public string Path;
        public double X0, Y0, R;
        public int[] Xedge, Yedge, Check;
    }

    /// <summary>
    /// A loaded solar region summary: one entry per region, up to the 250 the arrays hold.
    /// </summary>
    public struct SRSstructure
    {
        public string Path, FileName, Colour1, Colour2;
        public int NGroups, Year;
        public string[] Number, Type;
        public double[] Lat, Long, L0;
        public int[] Area;
    }

    public struct LogFilestructure
    {
        public string Path, FileName;
    }

    public struct datetimestructure
    {
        public int Year, Month, Day, Hour, Min, Sec;
    }

    /// <summary>
    /// One row of a heliodata file, at 0h UT of its day.
    /// </summary>
    public struct HelioDataType
    {
        public int Month, Day;
        public double RA, Dec, B0, L0, P, Diameter;
        public int CRotation;
    }

    /// <summary>
    /// The Sun's position and orientation for a date, time and observer.
    /// </summary>
    public struct HelioParamType
    {
        public double RA, Dec, Alt, Azi, PA, B0, L0, P;
        public int DiamMin;
        public double DiamSec;
        public int CRotation;
    }

    public struct SunspotCoordType
    {
        public double XCoord, YCoord, Lat, Long, Rho, Theta, Size, GridArea, Area1, Area2, Area3;
        public int CRotation;
    }

    public struct RotationType
    {
        public bool Carrington, Differential, CarrLabel, DiffLabel, LongCarrFlag, SpotAvertedCarr, SpotAvertedDiff;
        public string CarrColour, DiffColour;
        public double LongCarr, XCoordCarr, YCoordCarr, XCoordDiff, YCoordDiff;
    }

    public struct DistanceType
    {
        public double X1, Y1, X2, Y2, B1, B2, L1, L2, LengthDeg, LengthKm, Rho12;
        public string Colour1, Colour2;
        public bool P1Inside, P2Inside, SecondClick, SpotMiddle;
    }
}
