/*
 * Loads fine-gray measurement data from a JSON file, computes fine-gray coefficients for the given
 * gray levels, then feeds that result and one white measurement into the colour-temperature
 * compensation, printing sampled coefficients after each step. The compensation must run second
 * because it starts from the coefficients the first step wrote into info. Exit code 1 means one of
 * the steps refused its input, and 0 means both ran.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Common.ImageQuality.CommonData;
using Newtonsoft.Json;

namespace Common.ImageQuality.Example
{
    /// <summary>
    /// Runs the fine-gray calibration and the colour-temperature compensation on a measurement file.
    /// Arguments: file, gray levels (a,b,...), measured white x,y,lum, and optionally a target white x,y.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Coefficient indices that Print samples; 2047 is the last index of the 2048-entry
        /// coefficient arrays.
        /// </summary>
        private static readonly int[] Slots = { 0, 256, 512, 1024, 1536, 2047 };

        public static int Main(string[] args)
        {
            var info = JsonConvert.DeserializeObject<LEDFineGrayInfo>(File.ReadAllText(args[0]));
            // Gray levels arrive as one comma-separated argument, such as "0,512,2047". A missing
            // argument or a non-integer throws instead of returning 1.
            int[] grays = args[1].Split(',').Select(int.Parse).ToArray();
            double[] white = Numbers(args[2]);

            if (!FineGrayCoefManger.GetFineGrayCoef(ref info, grays))
            {
                Console.WriteLine("Fine-gray calibration failed: each channel and the gray levels need measures.");
                return 1;
            }
            Print(info);
            Console.WriteLine("Magnitudes: " + string.Join(" ", info.Magnitudes));
            // Index 1020 is the last of the 1021 luminance targets per channel.
            Console.WriteLine($"Last Lum target R/G/B: {info.Red_Lum_Target[1020]} {info.Green_Lum_Target[1020]} {info.Blue_Lum_Target[1020]}");

            // A fourth argument turns CustomColorCoordinate on and supplies the target x,y.
            // Without it the target stays null and the measured white serves as the target.
            var comp = new ColorTemptureCompsention
            {
                FineGrayInfo = info,
                WhiteData = new List<MeasureInfo> { new MeasureInfo { X = white[0], Y = white[1], Lum = white[2] } },
                ColorCoordinateSet = args.Length > 3 ? Numbers(args[3]) : null,
                CustomColorCoordinate = args.Length > 3,
                FullGrayColorTempSwitch = true,
                CaliStep = 4
            };
            if (!FineGrayCoefManger.ColorTemptureCompsention(ref comp, grays))
            {
                Console.WriteLine("Colour-temperature compensation failed: it needs measures and a white point.");
                return 1;
            }
            Console.WriteLine("CaliLength: " + comp.CaliLength);
            Print(comp.FineGrayInfo);

            var waits = ImageQualityConstConfigValue.Instance;
            Console.WriteLine($"Wait times (ms): switch frame {waits.SwitchFrameThreadTime}, colour gamut {waits.ColorGamutCollectThreadTime}, " +
                $"gray {waits.GrayCollectThreadTime}, light gun {waits.LightGunThreadTime}, instruct {waits.InstructThreadTime}");
            return 0;
        }

        private static double[] Numbers(string text)
        {
            // Parsing with the invariant culture makes "0.3127" read the same on any machine.
            // Commas already split the values, so a decimal comma cannot be used.
            return text.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        private static void Print(LEDFineGrayInfo info)
        {
            Console.WriteLine("Slots " + string.Join(" ", Slots));
            Console.WriteLine("R " + string.Join(" ", Slots.Select(i => info.RGrayCoeffs[i])));
            Console.WriteLine("G " + string.Join(" ", Slots.Select(i => info.GGrayCoeffs[i])));
            Console.WriteLine("B " + string.Join(" ", Slots.Select(i => info.BGrayCoeffs[i])));
        }
    }
}
