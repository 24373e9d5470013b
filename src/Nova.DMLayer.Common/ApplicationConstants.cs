using System;
using System.IO;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// Paths the calibration reads its data files from.
    /// </summary>
    public static class ApplicationConstants
    {
        /// <summary>
        /// The GrayGamma folder beside the running program; it holds LUT_INDEX.txt.
        /// </summary>
        public static string GrayGammaFilePath { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GrayGamma");
    }
}
