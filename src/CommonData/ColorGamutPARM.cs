/*
 * Holds six doubles, an x and a y value each for red, green and blue.
 */
using System;

namespace Common.ImageQuality.CommonData
{
    public struct ColorGamutPARM
    {
        public Double Red_x;
        public Double Red_y;
        public Double Green_x;
        public Double Green_y;
        public Double Blue_x;
        public Double Blue_y;
    }
}
