/*
 * Computes a spread rate and flame length for one fuel model, slope, set of moisture values and
 * midflame wind. Initialize stores the inputs and runs the whole calculation at once. FetchData
 * looks up the model and fills 1-based [category, class] arrays, where category 1 has four dead
 * classes and category 2 has two live ones. CalculateSpread then derives weights, the live
 * moisture limit and weighted sums, and combines them into rate, intensity and flame length. Every
 * intermediate value is kept in an instance field, so the helpers must run in their fixed order,
 * and each run overwrites the previous one.
 */
using System;

namespace ArcFuels
{
    internal class BehaveCalculator
    {
        private const float PI = 3.14159f;

        #region Constants
        /// <summary>
        /// Category indices are 1 (DEAD) and 2 (LIVE), so slot 0 of every per-category array stays
        /// at zero.
        /// </summary>
        private const int MAX_Categories = 2;
        private const int DEAD = 1, LIVE = 2;        
        /// <summary>
        /// NumberOfClasses gives live categories half of this, so the [3,5] arrays use [1,1..4] and
        /// [2,1..2].
        /// </summary>
        private const int MAX_Classes = 4;
        #endregion

        #region Private Member Variables

        private string mInputFuelModel;
        private int mSlopePercent;
        /// <summary>
        /// Slots 1..5 hold one-hour, ten-hour, hundred-hour, herbaceous and woody moisture in whole
        /// percent, and slot 0 is unused.
        /// </summary>
        private int[] mInputFuelMoisture = new int[6];
        /// <summary>
        /// Same slots as mInputFuelMoisture, but zeroed wherever the fuel model's Parameter for
        /// that slot is not positive.
        /// </summary>
        private int[] mFuelMoisture = new int[6];



        private FuelModel mFuelModel;

        private double mMidflameWindSpeed;
        private double mHourlyROS;
        private string mFlameLength;

        /// <summary>
        /// Dead class 4 has no value of its own from the model and only receives load moved from
        /// live class 1 when the model is dynamic.
        /// </summary>
        private double[,] xload = new double[3,5];
        private double[,] sig = new double[3,5];
        private double[,] Heat = new double[3,5];
        private double[] XMExt = new double[3];

        /// <summary>
        /// Moisture as a fraction (percent times 0.01); dead class 4 takes the one-hour value.
        /// </summary>
        private double[,] xmois = new double[3,5];

        /// <summary>
        /// GetWeightingFactors fills these three arrays. F holds each class's share of its
        /// category's load times sig, G holds the summed F of all classes in the same sig bin, and
        /// FI holds each category's share across both categories.
        /// </summary>
        private double[,] F = new double[3,5];
        private double[] FI = new double[3];
        private double[,] G = new double[3,5];


        /// <summary>
        /// One product per category, summed into xir in CalculateSpread.
        /// </summary>
        private double[] RIR = new double[3];

        private double nSlope, wind, wdir, Depth; 
        private double sum1, sum2, SUM3, sigma;
        private double RATE0, rate_, xrate;
        private double byram, xbyram, WLIM, ewind;
        private double phiw, phis, PHIEW;
        private double beta, betaop, rbqig, gamma, gammax;
        private double xi, xir, B, C, e;
        private double xdir;
        private double flame, xflame;

        #endregion

        #region Public Methods

        /// <summary>
        /// The run happens inside this call. HourlyROS and FlameLength change only if the fuel
        /// model lookup returns a non-empty code.
        /// </summary>
        internal void Initialize(string fm, int nSlope, int onehr, int tenhr, int hundredhr, int herb, int Woody, int wind)
        {
            mInputFuelModel = fm;
            mSlopePercent = nSlope;
            mInputFuelMoisture[1] = onehr;
            mInputFuelMoisture[2] = tenhr;
            mInputFuelMoisture[3] = hundredhr;
            mInputFuelMoisture[4] = herb;
            mInputFuelMoisture[5] = Woody;
            mMidflameWindSpeed = wind;

            RunBehave();
        }

        #endregion

        private void RunBehave()
        {
            FetchData();
            // An empty ModelCode stops the run, so the previous HourlyROS and FlameLength stay as
            // they were: zero and null before any completed run.
            if (mFuelModel.ModelCode == "") return;
            CalculateSpread();

            // Example: an xrate of 11 gives an hourly figure of 10.
            double hourlyROS = this.xrate / 1.1;
            this.mHourlyROS = hourlyROS;
            // Rounded to one decimal, so 3.46 becomes "3.5".
            this.mFlameLength = this.xflame.ToString("0.0");
        }

        #region Routines for fetching data
        private void FetchData()
        {
            // look up the fuel model
            mFuelModel = FuelModelData.GetFuelModel(mInputFuelModel);

            // set defaults
            wdir = 0;

            if (mFuelModel.ModelCode != "")
            {
                // The percent slope becomes a fraction, so 30 gives 0.3, which CalculateSpread
                // squares into phis.
                nSlope = mSlopePercent * 0.01;
                GetFuelMoistures();
                // The wind is multiplied by 88 before it is used as the base of phiw, so 5 becomes
                // 440.
                wind = mMidflameWindSpeed * 88;

                // This must follow GetFuelMoistures because the dynamic transfer reads
                // mFuelMoisture[4].
                LoadFuelModelData();
            }
        }

        private void GetFuelMoistures()
        {
            for (int i = 1; i <= 5; i++)
            {
                // A slot the model gives no positive Parameter gets zero moisture instead of the
                // input.
                if (mFuelModel.Parameter(i) > 0)
                {
                    mFuelMoisture[i] = mInputFuelMoisture[i];
                }
                else
                {
                    mFuelMoisture[i] = 0;
                }
            }

            xmois[1, 1] = mFuelMoisture[1] * 0.01;
            xmois[1, 2] = mFuelMoisture[2] * 0.01;
            xmois[1, 3] = mFuelMoisture[3] * 0.01;
            // Dead class 4 carries herbaceous load moved over by a dynamic model and gets the
            // one-hour moisture, not the herbaceous one.
            xmois[1, 4] = mFuelMoisture[1] * 0.01;
            xmois[2, 1] = mFuelMoisture[4] * 0.01;
            xmois[2, 2] = mFuelMoisture[5] * 0.01;
        }

        private void LoadFuelModelData()
        {
            xload[1, 1] = mFuelModel.OneHour;
            xload[1, 2] = mFuelModel.TenHour;
            xload[1, 3] = mFuelModel.HundredHour;
            xload[2, 1] = mFuelModel.Herbaceous;
            xload[2, 2] = mFuelModel.Woody;
            sig[1, 1] = mFuelModel.Sigma1;
            // The ten- and hundred-hour classes use the fixed sig values 109 and 30, not values
            // from the model.
            sig[1, 2] = 109.0;
            sig[1, 3] = 30.0;
            // Matches live class 1, because dead class 4 holds load transferred from it.
            sig[1, 4] = mFuelModel.SigmaH;
            sig[2, 1] = mFuelModel.SigmaH;
            sig[2, 2] = mFuelModel.SigmaW;
            Heat[1, 1] = mFuelModel.Heat;
            Heat[1, 2] = mFuelModel.Heat;
            Heat[1, 3] = mFuelModel.Heat;
            Heat[1, 4] = mFuelModel.Heat;
            Heat[2, 1] = mFuelModel.Heat;
            Heat[2, 2] = mFuelModel.Heat;
            Depth = mFuelModel.Depth;
            XMExt[1] = mFuelModel.XMExt;
            if (mFuelModel.bDynamic)
            {
                double xlh;
                double q2;
                // This is the fraction of herbaceous load moved to dead class 4, clamped to 0..1.
                // A moisture of 30 gives 1.0 (everything moves), 60 gives about 0.667, and 120
                // gives about 0.001.
                xlh = -0.0111 * this.mFuelMoisture[4] + 1.333;
                if (xlh > 1) xlh = 1;
                if (xlh < 0) xlh = 0;
                q2 = xload[2, 1] * xlh;
                xload[1, 4] = q2;
                // The moved amount leaves the live class, so the total load is unchanged.
                xload[2, 1] = xload[2, 1] - q2;
            }
            else
            {
                // This also clears a transfer left in place by an earlier dynamic run on the same
                // instance.
                xload[1, 4] = 0;
            }
        }

        #endregion


        internal double CorrectedOneHour
        {
            // Zero when the model's Parameter(1) is not positive.
            get { return mFuelMoisture[1]; }
        }

        internal double MidflameWindSpeed
        {
            // The unscaled input, before FetchData multiplies it by 88.
            get { return mMidflameWindSpeed; }
        }

        #region Routines for doing calculations
        private void CalculateSpread()
        {
            double p;
            double K;
            double A;

            // Order matters here. The next two calls read F, G and FI from this one, and
            // GetWeightedAverages needs the live XMExt set by FindMoistureOfExtinctionOfLiveFuels.
            GetWeightingFactors();
            FindMoistureOfExtinctionOfLiveFuels();
            GetWeightedAverages();

            // sum1, sum2 and SUM3 are reset and then added to in GetWeightedAverages, so each run
            // on the same instance starts its totals from zero.
            A = sum1 / Depth;
            beta = sum2 / Depth;
            betaop = 3.348 / Math.Pow(sigma,0.8189);
            p = beta / betaop;
            K = 133.0 / Math.Pow(sigma, 0.7913);
            gammax = Math.Pow(sigma, 1.5) / (495.0 + 0.0594 * Math.Pow(sigma, 1.5));
            // gamma peaks at gammax when p is 1, because p^K·e^(K(1−p)) equals 1 there and is
            // smaller for every other positive p.
            gamma = gammax * Math.Pow(p,K) * Math.Exp(K * (1.0 - p));

            xir = gamma * (RIR[DEAD] + RIR[LIVE]);
            rbqig = A * SUM3;
            xi = Math.Exp((0.792 + 0.681 * Math.Pow(sigma, 0.5)) * (beta + 0.1)) / (192.0 + 0.2595 * sigma);
            // phis is zero when the slope is zero and grows with the square of the slope fraction.
            phis = 5.275 * Math.Pow(beta, -0.3) * Math.Pow(nSlope, 2);
            C = 7.47 * Math.Exp(-0.133 * Math.Pow(sigma, 0.55));
            B = 0.02526 * Math.Pow(sigma, 0.54);
            e = 0.715 * Math.Exp(-0.000359 * sigma);
            // phiw is zero when wind is zero, since B is positive for positive sigma.
            phiw = C * Math.Pow(wind, B) * Math.Pow(p,-e);
            RATE0 = xir * xi / rbqig;
            // Example: phiw of 2 and phis of 0.5 give 3.5 times RATE0.
            rate_ = RATE0 * (1.0 + phiw + phis);
            byram = 384.0 * xir * rate_ / (60.0 * sigma);
            // Example: a byram of 100 gives 0.45·100^0.46, about 3.74.
            flame = 0.45 * Math.Pow(byram, 0.46);

            //C---SET OUTPUT VARIABLES-----
            double NOWBYRAM = xir * 384.0 / sigma;
            double wndEff = phiw;

            xrate = rate_;
            xbyram = byram;
            xflame = flame;

            PHIEW = phiw + phis;

            // This inverts the phiw formula for the combined PHIEW, giving the wind that alone
            // would produce both effects. That wind is limited to 0.9 times xir.
            ewind = Math.Pow(PHIEW * Math.Pow(beta / betaop, e) / C, 1.0 / B);
            WLIM = 0.9 * xir;
            if (ewind <= WLIM) return;
            // EXCEEDED LIMIT Reset variables
            ewind = WLIM;
            // Over the limit, rate, byram and flame are rebuilt from the capped wind only, so
            // slope no longer adds a separate phis term.
            PHIEW = C * Math.Pow(WLIM, B) * Math.Pow(p,-e);
            xrate = xir * xi * (1.0 + PHIEW) / rbqig;
            xbyram = 384.0 * xir * xrate / (60.0 * sigma);
            xflame = 0.45 * Math.Pow(xbyram, 0.46);
        }

        /// <summary>
        /// Example: dead sig values of 2000, 109, 30 and 2000 put classes 1 and 4 in the
        /// 1200-and-up bin, so both get G = F[1,1] + F[1,4]. Classes 2 and 3 each get their own F.
        /// </summary>
        private void GetWeightingFactors()
        {
            double[,] ARXLOAD = new double[3,5];
            double[] XLOAD = new double [3];
            double s;
            int CategoryIdx;

            for (CategoryIdx = 1; CategoryIdx <= MAX_Categories; CategoryIdx++)
            {
                XLOAD[CategoryIdx] = 0.0;

                // G is cleared first, so a skipped live category ends with every G at zero.
                for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(CategoryIdx); ClassIdx++)
                    G[CategoryIdx, ClassIdx] = 0.0f;

                // Without live load, XLOAD[LIVE] stays 0 and F[LIVE] keeps any earlier values,
                // which nothing reads while live load is zero.
                if ((CategoryIdx != LIVE) || (TotalLiveLoad() > 0.0))
                {
                    for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(CategoryIdx); ClassIdx++)
                    {
                        // The division by 32 cancels out both in F and in the FI ratio.
                        ARXLOAD[CategoryIdx, ClassIdx] = xload[CategoryIdx, ClassIdx] * sig[CategoryIdx, ClassIdx] / 32.0;
                        XLOAD[CategoryIdx] = XLOAD[CategoryIdx] + ARXLOAD[CategoryIdx, ClassIdx];
                    }

                    for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(CategoryIdx); ClassIdx++)
                        F[CategoryIdx, ClassIdx] = ARXLOAD[CategoryIdx, ClassIdx] / XLOAD[CategoryIdx];

                    // The bin edges are 1200, 192, 96, 48 and 16; a sig below 16 falls in no bin
                    // and gets a G of 0.
                    double s1200 = 0, s192 = 0, s96 = 0, s48 = 0, s16 = 0;

                    for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(CategoryIdx); ClassIdx++)
                    {
                        s = sig[CategoryIdx, ClassIdx];

                        if (s >= 1200) s1200 = s1200 + F[CategoryIdx, ClassIdx];
                        if (s < 1200 && s >= 192) s192 = s192 + F[CategoryIdx, ClassIdx];
                        if (s < 192 && s >= 96) s96 = s96 + F[CategoryIdx, ClassIdx];
                        if (s < 96 && s >= 48) s48 = s48 + F[CategoryIdx, ClassIdx];
                        if (s < 48 && s >= 16) s16 = s16 + F[CategoryIdx, ClassIdx];
                    }


                    for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(CategoryIdx); ClassIdx++)
                    {
                        s = sig[CategoryIdx, ClassIdx];
                        if (s >= 1200) G[CategoryIdx, ClassIdx] = s1200;
                        if (s < 1200 && s >= 192) G[CategoryIdx, ClassIdx] = s192;
                        if (s < 192 && s >= 96) G[CategoryIdx, ClassIdx] = s96;
                        if (s < 96 && s >= 48) G[CategoryIdx, ClassIdx] = s48;
                        if (s < 48 && s >= 16) G[CategoryIdx, ClassIdx] = s16;
                        if (s < 16) G[CategoryIdx, ClassIdx] = 0.0f;
                    }
                }
            }  // XLOAD((D)EAD) / (XLOAD(D)EAD) + XLOAD(L)IVE

            // With no live load this gives FI[DEAD] = 1 and FI[LIVE] = 0.
            FI[DEAD] = XLOAD[DEAD] / (XLOAD[DEAD] + XLOAD[LIVE]);
            FI[LIVE] = 1.0 - FI[DEAD];
        }

        /// <summary>
        /// Without live load, XMExt[LIVE] keeps its previous value, which goes unused because the
        /// live category is then skipped.
        /// </summary>
        private void FindMoistureOfExtinctionOfLiveFuels()
        {
            // a.) mae of live fuels
            double arxload;
            double xlh4 = 0.0;
            double sumarxload = 0.0;
            double xld1 = 0.0;

            if (TotalLiveLoad() > 0.0)
            {
                for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(DEAD); ClassIdx++)
                {
                    // Classes without load add nothing.
                    arxload = xload[1, ClassIdx] * Math.Exp(-138.0 / sig[1, ClassIdx]);
                    sumarxload = sumarxload + arxload;
                    xlh4 = xlh4 + arxload * xmois[1, ClassIdx];
                }

                double xmoisd = xlh4 / sumarxload;

                for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(LIVE); ClassIdx++)
                    xld1 = xld1 + xload[2, ClassIdx] * Math.Exp(-500.0 / sig[2, ClassIdx]);

                double xmoisl = sumarxload / xld1;
                // Example: an xmoisd of 0.06, a dead XMExt of 0.25 and a ratio of 1.0 give
                // 2.9·(1−0.24)−0.226 = 1.978.
                XMExt[LIVE] = (2.9 * xmoisl * (1.0 - xmoisd / XMExt[DEAD])) - 0.226;

                if (XMExt[LIVE] < XMExt[DEAD])
                    XMExt[LIVE] = XMExt[DEAD];
            }
        }

        /// <summary>
        /// Produces RIR for each category plus the totals sum1, sum2, SUM3 and sigma that
        /// CalculateSpread uses. The live category is included only when it has load.
        /// </summary>
        private void GetWeightedAverages()
        {
            double[,] S = new double[3, 5];
            double[,] rxi = new double[3, 5];
            double[] rhobar = new double[3];
            double[] eta_2 = new double[3];
            double[] eta_3 = new double[3];
            double[] wnoot = new double[3];
            double[] witot = new double[3];
            double[] hbar = new double[3];
            double[] wmoisbar = new double[3];
            double[] sigbar = new double[3];

            for (int i = 1; i <= MAX_Categories; i++)
            {
                wmoisbar[i] = 0.0;
                witot[i] = 0.0;
                sigbar[i] = 0.0;
                wnoot[i] = 0.0;
                hbar[i] = 0.0;
                RIR[i] = 0.0;
            }

            sigma = 0.0;
            sum1 = 0.0;
            sum2 = 0.0;
            SUM3 = 0.0;

            for (int CategoryIdx = 1; CategoryIdx <= MAX_Categories; CategoryIdx++)
                if (CategoryIdx == DEAD || TotalLiveLoad() > 0)
                    {
                        for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(CategoryIdx); ClassIdx++)
                        {
                            S[CategoryIdx, ClassIdx] = xload[CategoryIdx, ClassIdx] * 0.9445;
                            // Example: a moisture of 0.06 gives 250 + 66.96 = 316.96.
                            rxi[CategoryIdx, ClassIdx] = 250.0 + 1116.0 * xmois[CategoryIdx, ClassIdx];
                            hbar[CategoryIdx] = hbar[CategoryIdx] + F[CategoryIdx, ClassIdx] * Heat[CategoryIdx, ClassIdx];
                            witot[CategoryIdx] = witot[CategoryIdx] + F[CategoryIdx, ClassIdx] * 0.01;
                            wmoisbar[CategoryIdx] = wmoisbar[CategoryIdx] + F[CategoryIdx, ClassIdx] * xmois[CategoryIdx, ClassIdx];
                            sigbar[CategoryIdx] = sigbar[CategoryIdx] + F[CategoryIdx, ClassIdx] * sig[CategoryIdx, ClassIdx];
                            sum1 = sum1 + xload[CategoryIdx, ClassIdx];
                            sum2 = sum2 + xload[CategoryIdx, ClassIdx] / 32.0;
                            // This needs FI, so GetWeightingFactors must already have run.
                            SUM3 = SUM3 + FI[CategoryIdx] * F[CategoryIdx, ClassIdx] * rxi[CategoryIdx, ClassIdx] * Math.Exp(-138.0 / sig[CategoryIdx, ClassIdx]);
                        }

                        // rhobar needs no reset because it is a new, zeroed array on each call.
                        for (int ClassIdx = 1; ClassIdx <= NumberOfClasses(CategoryIdx); ClassIdx++)
                            rhobar[CategoryIdx] = rhobar[CategoryIdx] + G[CategoryIdx, ClassIdx] * S[CategoryIdx, ClassIdx];

                        double tmptmt = wmoisbar[CategoryIdx] / XMExt[CategoryIdx];
                        // Example: a ratio of 0.5 gives 1 − 1.295 + 1.2775 − 0.44 = 0.5425.
                        eta_2[CategoryIdx] = 1.0 - 2.59 * tmptmt + 5.11 * (tmptmt * tmptmt) - 3.52 * Math.Pow(tmptmt, 3);

                        if (wmoisbar[CategoryIdx] >= XMExt[CategoryIdx])
                            eta_2[CategoryIdx] = 0.0f;

                        // When a category's F values sum to 1, witot is 0.01 and this gives about
                        // 0.417, so the clamp does not apply.
                        wnoot[CategoryIdx] = 0.174 / Math.Pow(witot[CategoryIdx], 0.19);
                        if (wnoot[CategoryIdx] > 1.0) wnoot[CategoryIdx] = 1.0f;
                        sigma = sigma + FI[CategoryIdx] * sigbar[CategoryIdx];
                        RIR[CategoryIdx] = rhobar[CategoryIdx] * hbar[CategoryIdx] * wnoot[CategoryIdx] * eta_2[CategoryIdx];
                    }

            return;
        }

        private void vector()
        {
            double PIRAD = wdir * PI / 180.0;
            double rateref = RATE0 * phis;
            double windpart = RATE0 * phiw;
            double hpart = rateref + windpart * Math.Cos(PIRAD);
            double vpart = windpart * Math.Sin(PIRAD);
            double vtotal = Math.Sqrt(hpart * hpart + vpart * vpart);
            double sinang = Math.Abs(vpart) / vtotal;
            double cosang = Math.Sqrt(-sinang * sinang + 1.0);
            double ARG1 = sinang / cosang;
            double ANGLE = Math.Atan(ARG1);
            double ANGLEI = ANGLE;
            if (hpart >= 0.0 && vpart >= 0.0) ANGLEI = ANGLE;
            if (hpart < 0.0 && vpart >= 0.0) ANGLEI = PI - ANGLE;
            if (hpart < 0.0 && vpart < 0.0) ANGLEI = PI + ANGLE;
            if (hpart >= 0.0 && vpart < 0.0) ANGLEI = 2.0 * PI - ANGLE;

            xdir = ANGLEI * 180.0 / PI;
            xrate = vtotal + RATE0;
            PHIEW = xrate / RATE0 - 1.0;
            ewind = Math.Pow(PHIEW * Math.Pow(beta / betaop, e) / C, 1.0 / B);

            if (ewind <= WLIM) return;
            // EXCEEDED LIMIT RESET VARIABLES
            ewind = WLIM;
            PHIEW = C * Math.Pow(WLIM, B) * Math.Pow(beta / betaop, -e);
            xrate = xir * xi * (1.0 + PHIEW) / rbqig;
            xbyram = 384.0 * xir * xrate / (60.0 * sigma);
            xflame = 0.45 * Math.Pow(xbyram, 0.46);
            return;
        }
        #endregion

        #region Helper routines
        /// <summary>
        /// This is the load after any dynamic transfer; zero makes every step skip the live
        /// category.
        /// </summary>
        private double TotalLiveLoad()
        {
            return xload[LIVE, 1] + xload[LIVE, 2];
        }

        /// <summary>
        /// Category 1 has 4 classes; category 2 and any other index have 2.
        /// </summary>
        private int NumberOfClasses(int idx)
        {
            switch (idx)
            {
                case 1:
                    return (int)MAX_Classes;
                case 2:
                    return (int)MAX_Classes / 2;
                default:
                    return (int)MAX_Classes / 2;
            }
        }
        #endregion

        /// <summary>
        /// Zero until a run with a non-empty model code completes.
        /// </summary>
        internal double HourlyROS
        {
            get { return mHourlyROS; }
        }

        internal string FlameLength
        {
            get { return mFlameLength; }
        }
    }
}
