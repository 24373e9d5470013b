/*
 * Serializable fine-gray calibration data. It holds per-channel 2048-entry byte coefficient
 * tables, 9 magnitude bytes, 2048-entry int compensation tables, 1021-entry luminance targets, and
 * the raw per-channel MeasureInfo lists. FineGrayCoefManger reads the measurements and rewrites
 * the other arrays after its native calls. Property initializers give each new instance
 * zero-filled arrays of those sizes but null measurement lists. CopyTo and Clone make a deep copy,
 * array by array and measurement by measurement.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 亮度
    /// </summary>
    [Serializable]
    public class LEDFineGrayInfo :  IDeepCopyReferenceType<LEDFineGrayInfo>
    {
        /// <summary>
        /// R通道灰阶数据  【2048】
        /// </summary>
        [JsonProperty(PropertyName = "rGrayCoeffs")]
        public byte[] RGrayCoeffs { get; set; } = new byte[2048];

        /// <summary>
        ///G通道灰阶数据  【2048】
        /// </summary>
        [JsonProperty(PropertyName = "gGrayCoeffs")]
        public byte[] GGrayCoeffs { get; set; } = new byte[2048];

        /// <summary>
        ///B通道灰阶数据  【2048】
        /// </summary>
        [JsonProperty(PropertyName = "bGrayCoeffs")]
        public byte[] BGrayCoeffs { get; set; } = new byte[2048];
        /// <summary>
        /// 放大系数 【9】
        /// </summary>
        [JsonProperty(PropertyName = "magnitudes")]
        public byte[] Magnitudes { get; set; } = new byte[9];

        /// <summary>
        /// red 补偿 【2048】
        /// </summary>
        public int[] Coef_Cali_Red22bit { get; set; } = new int[2048];
        /// <summary>
        ///green 补偿用  【2048】
        /// </summary>
        public int[] Coef_Cali_Green22bit { get; set; } = new int[2048];
        /// <summary>
        /// blue 补偿  【2048】
        /// </summary>
        public int[] Coef_Cali_Blue22bit { get; set; } = new int[2048];
        /// <summary>
        /// These targets and the Coef_Cali tables carry no JsonProperty, so Newtonsoft writes them
        /// under their property names. The other arrays use lowercase keys such as "rGrayCoeffs".
        /// </summary>
        public double[] Red_Lum_Target { get; set; } = new double[1021];
        public double[] Green_Lum_Target { get; set; } = new double[1021];
        public double[] Blue_Lum_Target { get; set; } = new double[1021];
        /// <summary>
        /// R通道测量数据
        /// </summary>
        [JsonProperty(PropertyName = "rMeasure")]
        public MeasureInfo[] RMeasure { get; set; }
        /// <summary>
        /// G通道测量数据
        /// </summary>
        [JsonProperty(PropertyName = "gMeasure")]
        public MeasureInfo[] GMeasure { get; set; }

        /// <summary>
        /// B通道测量数据
        /// </summary>
        [JsonProperty(PropertyName = "bMeasure")]
        public MeasureInfo[] BMeasure { get; set; }

        /// <summary>
        /// Null or empty source arrays are skipped, so the target keeps what it had. For a fresh
        /// target from Clone, a source with null RGrayCoeffs clones to a zeroed new byte[2048]. A
        /// null RMeasure clones to null, because that property has no initializer.
        /// </summary>
        public bool CopyTo(LEDFineGrayInfo obj)
        {
            if (obj == null)
                return false;
            if (RGrayCoeffs != null && RGrayCoeffs.Length>0)
            {
                // A new array sized to the source keeps the two objects from sharing storage and
                // preserves the source length even when it is not 2048.
                obj.RGrayCoeffs = new byte[RGrayCoeffs.Length];
                Array.Copy(RGrayCoeffs, obj.RGrayCoeffs, RGrayCoeffs.Length);
            }
            if (GGrayCoeffs != null && GGrayCoeffs.Length > 0)
            {
                obj.GGrayCoeffs = new byte[GGrayCoeffs.Length];
                Array.Copy(GGrayCoeffs, obj.GGrayCoeffs, GGrayCoeffs.Length);
            }
            if (BGrayCoeffs != null && BGrayCoeffs.Length > 0)
            {
                obj.BGrayCoeffs = new byte[BGrayCoeffs.Length];
                Array.Copy(BGrayCoeffs, obj.BGrayCoeffs, BGrayCoeffs.Length);
            }
            if (Magnitudes != null && Magnitudes.Length > 0)
            {
                obj.Magnitudes = new byte[Magnitudes.Length];
                Array.Copy(Magnitudes, obj.Magnitudes, Magnitudes.Length);
            }
            if (RMeasure != null && RMeasure.Length > 0)
            {
                obj.RMeasure = new MeasureInfo[RMeasure.Length];
                for (int i = 0; i < RMeasure.Length; i++)
                {
                    // Each measurement is cloned, so a null element in the source array throws
                    // NullReferenceException here.
                    obj.RMeasure[i] = RMeasure[i].Clone();
                }
            }
            if (GMeasure != null && GMeasure.Length > 0)
            {
                obj.GMeasure = new MeasureInfo[GMeasure.Length];
                for (int i = 0; i < GMeasure.Length; i++)
                {
                    obj.GMeasure[i] = GMeasure[i].Clone();
                }
            }
            if (BMeasure != null && BMeasure.Length > 0)
            {
                obj.BMeasure = new MeasureInfo[BMeasure.Length];
                for (int i = 0; i < BMeasure.Length; i++)
                {
                    obj.BMeasure[i] = BMeasure[i].Clone();
                }
            }
            // The int compensation tables follow the same pattern; a 2048-entry table copies to a
            // new 2048-entry table with identical values.
            if (Coef_Cali_Red22bit != null && Coef_Cali_Red22bit.Length > 0)
            {
                obj.Coef_Cali_Red22bit = new int[Coef_Cali_Red22bit.Length];
                Array.Copy(Coef_Cali_Red22bit, obj.Coef_Cali_Red22bit, Coef_Cali_Red22bit.Length);
            }
            if (Coef_Cali_Green22bit != null && Coef_Cali_Green22bit.Length > 0)
            {
                obj.Coef_Cali_Green22bit = new int[Coef_Cali_Green22bit.Length];
                Array.Copy(Coef_Cali_Green22bit, obj.Coef_Cali_Green22bit, Coef_Cali_Green22bit.Length);
            }
            if (Coef_Cali_Blue22bit != null && Coef_Cali_Blue22bit.Length > 0)
            {
                obj.Coef_Cali_Blue22bit = new int[Coef_Cali_Blue22bit.Length];
                Array.Copy(Coef_Cali_Blue22bit, obj.Coef_Cali_Blue22bit, Coef_Cali_Blue22bit.Length);
            }
            // The luminance targets keep their source length, normally 1021, and their exact
            // double values.
            if (Red_Lum_Target != null && Red_Lum_Target.Length > 0)
            {
                obj.Red_Lum_Target = new double[Red_Lum_Target.Length];
                Array.Copy(Red_Lum_Target, obj.Red_Lum_Target, Red_Lum_Target.Length);
            }
            if (Green_Lum_Target != null && Green_Lum_Target.Length > 0)
            {
                obj.Green_Lum_Target = new double[Green_Lum_Target.Length];
                Array.Copy(Green_Lum_Target, obj.Green_Lum_Target, Green_Lum_Target.Length);
            }
            if (Blue_Lum_Target != null && Blue_Lum_Target.Length > 0)
            {
                obj.Blue_Lum_Target = new double[Blue_Lum_Target.Length];
                Array.Copy(Blue_Lum_Target, obj.Blue_Lum_Target, Blue_Lum_Target.Length);
            }
            return true;
        }
        /// <summary>
        /// A fresh target never makes CopyTo return false, so Clone returns the deep copy.
        /// </summary>
        public LEDFineGrayInfo Clone()
        {
            LEDFineGrayInfo obj = new LEDFineGrayInfo();
            if (!CopyTo(obj))
                return null;
            return obj;
        }
    }
    /// <summary>
    /// One measured point with Lum, X and Y, serialized as "lum", "x" and "y", the same keys as
    /// OneColorPoint. FineGrayCoefManger flattens each one into an X, Y, Lum triple for the native
    /// calls.
    /// </summary>
    [Serializable]
    public class MeasureInfo : IDeepCopyReferenceType<MeasureInfo>
    {
        [JsonProperty(PropertyName = "lum")]
        public double Lum { get; set; }
        [JsonProperty(PropertyName = "x")]
        public double X { get; set; }
        [JsonProperty(PropertyName = "y")]
        public double Y { get; set; }

        /// <summary>
        /// Copies the three doubles and returns false only for a null target.
        /// </summary>
        public bool CopyTo(MeasureInfo obj)
        {
            if (obj == null)
                return false;
            obj.Lum = Lum;
            obj.X = X; 
            obj.Y = Y;
            return true;
        }
        /// <summary>
        /// Returns a new, independent MeasureInfo, since the fresh target cannot make CopyTo fail.
        /// </summary>
        public MeasureInfo Clone()
        {
            MeasureInfo obj = new MeasureInfo();
            if (!CopyTo(obj))
                return null;
            return obj;
        }
    }
}
