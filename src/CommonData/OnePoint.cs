/*
 * Plain pair of double coordinates, x and y, with public fields.
 */
using System;

namespace Common.ImageQuality.CommonData
{
    public struct OnePoint
    {
        public Double x;   //x坐标
        public Double y;   //y坐标
    }
}
