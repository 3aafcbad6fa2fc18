/*
 * Holds one car's raw statistics and maps each to a 0–9 score. Every scorer walks a fixed ladder
 * of nine thresholds from the top band down and returns at the first one met, so any value below
 * the lowest threshold scores 0. Five scorers reward larger values with >= tests, while the
 * acceleration scorer rewards smaller values with <= tests. Scores are computed from the public
 * fields on every call, so there is no cached state to refresh.
 */
using System;

namespace TT_Supercars1
{
    public class cards
    {
        /// <summary>
        /// These are public mutable fields, and every get...Value method reads them at call time,
        /// so editing a field after construction changes its score at once.
        /// </summary>
        public int topSpeed;
        public int rpm;
        public Double acceleration;
        public int price;
        public int bhp;
        public int engineCap;
        /// <summary>
        /// Stored as passed; none of the scoring methods in this class read it.
        /// </summary>
        public int inumber;

        /// <summary>
        /// Parameter order differs from field order, with rpm sixth and inumber last, so callers
        /// must follow this signature rather than the field layout.
        /// </summary>
        public cards(int topSpeed, Double acceleration, int price, int bhp, int engineCap, int rpm, int inumber)
        {
            this.topSpeed = topSpeed;
            this.rpm = rpm;
            this.acceleration = acceleration;
            this.price = price;
            this.bhp = bhp;
            this.engineCap = engineCap;
            this.inumber = inumber;
        }

        /// <summary>
        /// Bands are 12 wide from 147 to 243, and each lower bound is inclusive. Example: topSpeed
        /// 200 fails 243 through 207 and passes 195, giving 5; 146 scores 0, and any value from 243
        /// up scores 9.
        /// </summary>
        public int getSpeedValue()
        {
            if (topSpeed >= 243)
            {
                return 9;
            }
            else if (topSpeed >= 231)
            {
                return 8;
            }
            else if (topSpeed >= 219)
            {
                return 7;
            }
            else if (topSpeed >= 207)
            {
                return 6;
            }
            else if (topSpeed >= 195)
            {
                return 5;
            }
            else if (topSpeed >= 183)
            {
                return 4;
            }
            else if (topSpeed >= 171)
            {
                return 3;
            }
            else if (topSpeed >= 159)
            {
                return 2;
            }
            else if (topSpeed >= 147)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        
        /// <summary>
        /// Lower is better here: bands step by 0.46 from 2.46 up to 6.14, and each upper bound is
        /// inclusive. Example: 3.5 fails 3.38 and passes 3.84, giving 6; 6.15 scores 0.
        /// </summary>
        public int getAccelerationValue()
        {
            if (acceleration <= 2.46)
            {
                return 9;
            }
            else if (acceleration <= 2.92)
            {
                return 8;
            }
            else if (acceleration <= 3.38)
            {
                return 7;
            }
            else if (acceleration <= 3.84)
            {
                return 6;
            }
            else if (acceleration <= 4.30)
            {
                return 5;
            }
            else if (acceleration <= 4.76)
            {
                return 4;
            }
            else if (acceleration <= 5.22)
            {
                return 3;
            }
            else if (acceleration <= 5.68)
            {
                return 2;
            }
            else if (acceleration <= 6.14)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Bands step by about 42,751 from 26,495 to 368,502. Example: a price of 100,000 fails
        /// 111,996 but passes 69,245, giving 2; zero or negative prices score 0.
        /// </summary>
        public int getPriceValue()
        {
            if (price >= 368502)
            {
                return 9;
            }
            else if (price >= 325751)
            {
                return 8;
            }
            else if (price >= 283000)
            {
                return 7;
            }
            else if (price >= 240249)
            {
                return 6;
            }
            else if (price >= 197498)
            {
                return 5;
            }
            else if (price >= 154747)
            {
                return 4;
            }
            else if (price >= 111996)
            {
                return 3;
            }
            else if (price >= 69245)
            {
                return 2;
            }
            else if (price >= 26495)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Bands are 89 wide from 189 to 901. Example: bhp 600 fails 634 and passes 545, giving 5;
        /// exactly 189 gives 1 because each bound is inclusive.
        /// </summary>
        public int getPowerValue()
        {
            if (bhp >= 901)
            {
                return 9;
            }
            else if (bhp >= 812)
            {
                return 8;
            }
            else if (bhp >= 723)
            {
                return 7;
            }
            else if (bhp >= 634)
            {
                return 6;
            }
            else if (bhp >= 545)
            {
                return 5;
            }
            else if (bhp >= 456)
            {
                return 4;
            }
            else if (bhp >= 367)
            {
                return 3;
            }
            else if (bhp >= 278)
            {
                return 2;
            }
            else if (bhp >= 189)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Bands are 689 wide from 1796 to 7308. Example: engineCap 3863 sits exactly on a bound
        /// and scores 4, while 3862 drops to 3.
        /// </summary>
        public int getEngineCapValue()
        {
            if (engineCap >= 7308)
            {
                return 9;
            }
            else if (engineCap >= 6619)
            {
                return 8;
            }
            else if (engineCap >= 5930)
            {
                return 7;
            }
            else if (engineCap >= 5241)
            {
                return 6;
            }
            else if (engineCap >= 4552)
            {
                return 5;
            }
            else if (engineCap >= 3863)
            {
                return 4;
            }
            else if (engineCap >= 3174)
            {
                return 3;
            }
            else if (engineCap >= 2485)
            {
                return 2;
            }
            else if (engineCap >= 1796)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Bands are 590 wide from 3189 to 7909. Example: rpm 9000 passes the first test and scores
        /// 9, while rpm 3000 fails all nine tests and scores 0.
        /// </summary>
        public int getRPMValue()
        {
            if (rpm >= 7909)
            {
                return 9;
            }
            else if (rpm >= 7319)
            {
                return 8;
            }
            else if (rpm >= 6729)
            {
                return 7;
            }
            else if (rpm >= 6139)
            {
                return 6;
            }
            else if (rpm >= 5549)
            {
                return 5;
            }
            else if (rpm >= 4959)
            {
                return 4;
            }
            else if (rpm >= 4369)
            {
                return 3;
            }
            else if (rpm >= 3779)
            {
                return 2;
            }
            else if (rpm >= 3189)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
