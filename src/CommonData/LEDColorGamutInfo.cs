/*
 * Serializable color-gamut records. LEDColorGamutInfo pairs a measured and a target ColorGamut,
 * each holding red, green, blue and white OneColorPoint values with Lum, X and Y. JsonProperty
 * attributes fix the JSON key names, some lowercase, so renaming a property leaves the stored
 * format unchanged while editing an attribute changes it. CopyTo fills an existing object and
 * Clone builds a new one through CopyTo; each level clones the next, so a cloned info shares no
 * ColorGamut or OneColorPoint with its source.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 色域
    /// </summary>
    [Serializable]
    public class LEDColorGamutInfo : IDeepCopyReferenceType<LEDColorGamutInfo>
    {
        /// <summary>
        /// 是否开启
        /// </summary>
        public bool IsOpen { get; set; } = false;
        /// <summary>
        /// LED或者图像指标
        /// </summary>
        [JsonProperty("LEDColorGamnut")]
        public ColorGamut LEDColorGamnut { get; set; } = new ColorGamut();
        /// <summary>
        /// 目标色域指标
        /// </summary>
        [JsonProperty("TargetColorGamnut")]
        public ColorGamut TargetColorGamnut { get; set; } = new ColorGamut();

        /// <summary>
        /// Time and Version are copied by reference in CopyTo. Strings cannot change in place, so
        /// sharing them ties the two objects together in no way.
        /// </summary>
        [JsonProperty(PropertyName = "Time")]
        public string Time { get; set; }

        /// <summary>
        /// Serialized under lowercase "version", unlike "Time" above.
        /// </summary>
        [JsonProperty(PropertyName ="version")]
        public string Version { get; set; }

        /// <summary>
        /// Deep: the two ColorGamut objects are cloned, and IsOpen is copied.
        /// </summary>
        public bool CopyTo(LEDColorGamutInfo obj)
        {
            if (obj == null)
                return false;
            obj.IsOpen = this.IsOpen;
            // A null gamut on the source stays null on the target, replacing the target's default
            // new ColorGamut().
            obj.LEDColorGamnut = this.LEDColorGamnut?.Clone();
            obj.TargetColorGamnut = this.TargetColorGamnut?.Clone();
            obj.Time = this.Time;
            obj.Version = this.Version;
            return true;
        }
        /// <summary>
        /// CopyTo fails only for a null target, and obj here is freshly made, so Clone returns a
        /// copy.
        /// </summary>
        public LEDColorGamutInfo Clone()
        {
            LEDColorGamutInfo obj = new LEDColorGamutInfo();
            if (!CopyTo(obj))
                return null;
            return obj;
        }
    }
    /// <summary>
    /// 一个色域的指标
    /// </summary>
    [Serializable]
    public class ColorGamut : IDeepCopyReferenceType<ColorGamut>
    {

        /// <summary>
        /// 图像的红色
        /// </summary>
        [JsonProperty(PropertyName = "RedPoint")]
        public OneColorPoint RedPoint { get; set; }


        /// <summary>
        /// 图像的绿色
        /// </summary>
        [JsonProperty(PropertyName = "GreenPoint")]
        public OneColorPoint GreenPoint { get; set; }


        /// <summary>
        ///图像的蓝色
        /// </summary>
        [JsonProperty(PropertyName = "BluePoint")]
        public OneColorPoint BluePoint { get; set; }

        /// <summary>
        /// 图像的白色/LED 的白色
        /// </summary>
        [JsonProperty(PropertyName = "WhitePoint")]
        public OneColorPoint WhitePoint { get; set; }

        /// <summary>
        /// 目标白色的名称
        /// </summary>
        [JsonProperty(PropertyName ="name")]
        public string Name { get; set; }


        /// <summary>
        /// Clones the points, so source and copy share no OneColorPoint instance.
        /// </summary>
        public bool CopyTo(ColorGamut obj)
        {
            if (obj == null)
                return false;
            // A missing point stays null on the copy, which ImageLuminanceIllegal treats as
            // invalid.
            obj.RedPoint = RedPoint?.Clone();
            obj.GreenPoint = GreenPoint?.Clone();
            obj.BluePoint = BluePoint?.Clone();
            obj.WhitePoint = WhitePoint?.Clone();
            obj.Name = Name;
            return true;
        }
        public ColorGamut Clone()
        {
            ColorGamut obj = new ColorGamut();
            if (!CopyTo(obj))
                return null;
            return obj;
        }

    }
    /// <summary>
    /// 一个色域的点
    /// </summary>
    [Serializable]
    public class OneColorPoint : IDeepCopyReferenceType<OneColorPoint>
    {
        /// <summary>
        /// Lum
        /// </summary>
        [JsonProperty(PropertyName = "lum")]
        public double Lum { get; set; }
        /// <summary>
        /// X
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public double X { get; set; }
        /// <summary>
        /// Y
        /// </summary>
        [JsonProperty(PropertyName = "y")]
        public double Y { get; set; }
         
        /// <summary>
        /// Copies the three doubles, so the clone is independent of its source.
        /// </summary>
        public bool CopyTo(OneColorPoint obj)
        {
            if (obj == null)
                return false;
            obj.Lum = Lum;
            obj.X = X;
            obj.Y = Y;
            return true;
        }
        public OneColorPoint Clone()
        {
            OneColorPoint obj = new OneColorPoint();
            if (!CopyTo(obj))
                return null;
            return obj;
        }

    }
}
