// Part of the stand-in for TX Text Control (own code): converts page measures between inches and a MeasuringUnit.
namespace TXTextControl
{
    internal static class Units
    {
        public static float FromInch(float inch, MeasuringUnit unit)
        {
            switch (unit)
            {
                case MeasuringUnit.Inch:
                    return inch;
                case MeasuringUnit.Cm:
                    return inch * 2.54f;
                default:
                    return inch * 1440f;
            }
        }

        public static float ToInch(float value, MeasuringUnit unit)
        {
            return value / FromInch(1f, unit);
        }
    }
}
