/*
 * Shared view-model with three switch flags and a color index. Each flag setter stores the value
 * and then raises PropertyChanged with the property's name, even when the value is unchanged.
 */
using GalaSoft.MvvmLight;

namespace Common.ImageQuality.CommonData
{
    public class ON_OFF_State : ViewModelBase
    {
        /// <summary>
        /// One shared instance; the field is public and can be reassigned.
        /// </summary>
        public static ON_OFF_State Instance = new ON_OFF_State();

        /// <summary>
        /// Auto-property, so changing it sends no notification to bound views.
        /// </summary>
        public int ColorIndex { get; set; }

        private bool isXbitEN;
        public bool IsXbitEN
        {
            get { return isXbitEN; }
            set
            {
                isXbitEN = value;
                RaisePropertyChanged("IsXbitEN");
            }
        }

        private bool isGrayCoefficientEN;
        public bool IsGrayCoefficientEN
        {
            get { return isGrayCoefficientEN; }
            set
            {
                isGrayCoefficientEN = value;
                RaisePropertyChanged("IsGrayCoefficientEN");
            }
        }

        private bool bit18Switch;
        public bool Bit18Switch
        {
            get { return bit18Switch; }
            set
            {
                bit18Switch = value;
                RaisePropertyChanged("Bit18Switch");
            }
        }
    }
}
