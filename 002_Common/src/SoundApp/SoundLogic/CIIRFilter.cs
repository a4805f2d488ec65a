/*
 * Runs samples one at a time through a fixed recursive filter made of two second-order sections in
 * series. The constructor picks one of four static coefficient sets by sampling frequency and
 * starts with cleared delay state. CalcurateIIR then passes each sample through both sections and
 * updates that state, so each output depends on every input since the last Init. One instance
 * serves one signal; feeding two signals through the same instance mixes their histories.
 */
namespace SoundApp.SoundLogic
{



    /// <summary>
    /// IIRフィルター
    /// </summary>
    /// <remarks></remarks>
    public class CIIRFilter
    {
        /// <summary>
        /// A copy of one static coefficient set. Structs are copied on assignment, so this instance
        /// keeps its own values.
        /// </summary>
        private IIR_FACTOR IIRFactor;
        /// <summary>
        /// Delay state of the first section (IIR_UN1) and the second section (IIR_UN2). UN1 holds
        /// the most recent intermediate value y and UN2 the one before it.
        /// </summary>
        private IIR_FILTER_UN IIR_UN1;
        private IIR_FILTER_UN IIR_UN2;

        /// <summary>
        /// 変換先周波数
        /// </summary>
        /// <remarks></remarks>
        public int ConvertSamplingBase = 7056000;

        #region "構造体"
        /// <summary>
        /// 差分係数群
        /// </summary>
        /// <remarks></remarks>
        public struct IIR_FILTER_FACTOR
        {
            /// <summary>
            /// A1 and A2 weight the two delayed values in the recursive part. B1 and B2 weight them
            /// in the output part, where the current value y has a fixed weight of 1.
            /// </summary>
            public double A1;
            public double A2;
            public double B1;
            public double B2;

            public IIR_FILTER_FACTOR(double a1, double a2, double b1, double b2)
            {
                this.A1 = a1;
                this.A2 = a2;
                this.B1 = b1;
                this.B2 = b2;
            }
        }

        /// <summary>
        /// フィルター係数
        /// </summary>
        /// <remarks></remarks>
        public struct IIR_FACTOR
        {
            public IIR_FILTER_FACTOR CM1;                  //係数
            public IIR_FILTER_FACTOR CM2;                  //係数
            /// <summary>
            /// G0 scales each input sample before it enters the first section.
            /// </summary>
            public double G0;                    //係数
            public int Fs;                       //係数

            public IIR_FACTOR(IIR_FILTER_FACTOR cm1, IIR_FILTER_FACTOR cm2, double g0, int fs)
            {
                this.CM1 = cm1;
                this.CM2 = cm2;
                this.G0 = g0;
                this.Fs = fs;
            }
        }

        /// <summary>
        /// 遅延要素
        /// </summary>
        /// <remarks></remarks>
        public struct IIR_FILTER_UN
        {
            public double UN1;
            public double UN2;

            public IIR_FILTER_UN(double un1, double un2)
            {
                this.UN1 = un1;
                this.UN2 = un2;
            }
        }
        #endregion


        #region "定数宣言"
        /// <summary>
        /// One coefficient set for each sampling rate, chosen by the constructor. These are static
        /// and shared, but each instance copies its chosen set when it is constructed.
        /// </summary>
        public static IIR_FACTOR IIR_8K = new IIR_FACTOR()
        {
            CM1 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.9967686968,
                A2 = -0.99677436839,
                B1 = -1.9998108405,
                B2 = 1.0,
            },
            CM2 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.9990184701,
                A2 = -0.9990319293,
                B1 = -1.9999618241,
                B2 = 1.0,
            },
            G0 = 0.0099795255833,
            Fs = 8000,
        };
        public static IIR_FACTOR IIR_16K = new IIR_FACTOR()
        {
            CM1 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.9935364816,
                A2 = -0.99355913172,
                B1 = -1.9992434646,
                B2 = 1.0,
            },
            CM2 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.998010998,
                A2 = -0.9980648087,
                B1 = -1.9998472996,
                B2 = 1.0,
            },
            G0 = 0.0099602240973,
            Fs = 16000,
        };

        public static IIR_FACTOR IIR_22K = new IIR_FACTOR()
        {
            CM1 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.9911117286,
                A2 = -0.9911544999,
                B1 = -1.9985699055,
                B2 = 1,
            },
            CM2 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.9972384005,
                A2 = -0.99734009896,
                B1 = -1.9997113085,
                B2 = 1,
            },
            G0 = 0.0099464447885,
            Fs = 22050,

        };

        public static IIR_FACTOR IIR_44K = new IIR_FACTOR()
        {
            CM1 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.9822167074,
                A2 = -0.98238704192,
                B1 = -1.9942854771,
                B2 = 1,
            },
            CM2 = new IIR_FILTER_FACTOR()
            {
                A1 = 1.9942812992,
                A2 = -0.99468754119,
                B1 = -1.9988454286,
                B2 = 1,
            },
            G0 = 0.0099011745348,
            Fs = 44100,
        };
        #endregion


        #region "コンストラクタ/デストラクタ"
        /// <summary>
        /// Picks the coefficient set that matches fs and starts from zero delay state, the same
        /// state that Init restores.
        /// </summary>
        public CIIRFilter(CWaveHeader.Frequency fs)
        {
            switch (fs)
            {
                case CWaveHeader.Frequency.F8:
                    this.IIRFactor = CIIRFilter.IIR_8K;
                    break;

                case CWaveHeader.Frequency.F16:
                    this.IIRFactor = CIIRFilter.IIR_16K;
                    break;

                case CWaveHeader.Frequency.F22:
                    this.IIRFactor = CIIRFilter.IIR_22K;
                    break;

                case CWaveHeader.Frequency.F44:
                    this.IIRFactor = CIIRFilter.IIR_44K;
                    break;
            }
            this.IIR_UN1 = new IIR_FILTER_UN(0, 0);
            this.IIR_UN2 = new IIR_FILTER_UN(0, 0);
        }
        #endregion
        #region "方法"
        /// <summary>
        /// Clears the delay values of both sections. Call it before feeding an unrelated signal so
        /// the tail of the previous one does not leak into the first outputs.
        /// </summary>
        public void Init()
        {
            this.IIR_UN1.UN1 = 0;
            this.IIR_UN1.UN2 = 0;
            this.IIR_UN2.UN1 = 0;
            this.IIR_UN2.UN2 = 0;
        }
        public double CalcurateIIR(double x)
        {
            double W, y;

            // Section 1 computes y = A1·u1 + A2·u2 + G0·x. Its output W = y + B1·u1 + B2·u2 must
            // use the delay values from before the shift below.
            W = x * this.IIRFactor.G0;
            y = this.IIRFactor.CM1.A1 * this.IIR_UN1.UN1 + this.IIRFactor.CM1.A2 * this.IIR_UN1.UN2 + W;
            W = y + this.IIRFactor.CM1.B1 * this.IIR_UN1.UN1 + this.IIRFactor.CM1.B2 * this.IIR_UN1.UN2;
            // The shift has to come after the output is computed, and UN2 must take the old UN1
            // before UN1 takes the new y; in the other order the older value would be lost.
            this.IIR_UN1.UN2 = this.IIR_UN1.UN1;
            this.IIR_UN1.UN1 = y;
            // Section 2 repeats the same steps on W with the CM2 coefficients. Worked example from
            // cleared state with IIR_8K and x = 1: section 1 gives y = W = 0.0099795255833, and
            // section 2 returns that same value, which is G0.
            y = this.IIRFactor.CM2.A1 * this.IIR_UN2.UN1 + this.IIRFactor.CM2.A2 * this.IIR_UN2.UN2 + W;
            W = y + this.IIRFactor.CM2.B1 * this.IIR_UN2.UN1 + this.IIRFactor.CM2.B2 * this.IIR_UN2.UN2;
            this.IIR_UN2.UN2 = this.IIR_UN2.UN1;
            this.IIR_UN2.UN1 = y;
            return W;
        }
        #endregion
    }
}
