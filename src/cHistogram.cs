/*
 * Counts integer or unsigned samples into fixed-width buckets and draws them as vertical bars on
 * an off-screen bitmap. InitHisto must run first, because it creates the pens and calls
 * Set_Histo_Buckets to size the bucket array. A Gen_Histogram overload then fills m_buckets,
 * mScale and the two threshold bucket indexes, which Paint_Histogram reads. Two threshold buckets
 * are drawn in red and green with a marker line.
 */
using System.Drawing;

namespace LorviBex
{
    class cHistogram
    {
        private Pen[] mBlackPen;
        private Pen[] mRedPen;
        private Pen[] mGreenPen;
        private Pen[] mWhitePen;
        private System.Collections.ArrayList mLines;
        private float[] m_buckets;
        private double mScale;
        private Color mBackColor;
        private uint mResolution;
        private int mPen_Width = 6;
        private uint m_Histo_Threshold1 = 0;
        private uint m_Histo_Threshold2 = 0;
        private int LEFT_OFF = 100;
        private int HEIGHT_SCALE = 160;

        public void InitHisto(Color BC, int res)
        {
            mBackColor = BC;
            
            // Each array is indexed by pen width, 0 to 8, so mPen_Width can pick its pen directly.
            mBlackPen = new Pen[(8+1)];
            mRedPen = new Pen[(8 + 1)];
            mGreenPen = new Pen[(8 + 1)];
            mWhitePen = new Pen[(8 + 1)];

            for (int i = 0; i < (8+1); ++i)
            {
                mBlackPen[i] = new Pen(Color.Black) ;
                mBlackPen[i].Width = (float)i;

                mRedPen[i] = new Pen(Color.Red);
                mRedPen[i].Width = (float)i;

                mGreenPen[i] = new Pen(Color.Green);
                mGreenPen[i].Width = (float)i;

                mWhitePen[i] = new Pen(Color.White);
                mWhitePen[i].Width = (float)i;               
            }
            mLines = new System.Collections.ArrayList();
            mScale  = 1.0d;
            
            Set_Histo_Buckets( res);
        }

        public void Set_Histo_Buckets(int res)
        {
            mResolution = (uint) res;

            // Resolution times bar width stays at 256 px up to 128 buckets, e.g. 64 × 4. Above 128
            // buckets, bars are 1 px wide.
            if (mResolution <= 32)
                mPen_Width = 8;
            else if (mResolution <= 64)
                mPen_Width = 4;
            else if (mResolution <= 128)
                mPen_Width = 2;
            else
                mPen_Width = 1;
            
            // One extra bucket collects values that clamp to mResolution.
            m_buckets = new float[mResolution + 1];
        }

        public Graphics Paint_Histogram(Bitmap OffScreenBM)
        {
            Graphics g = Graphics.FromImage(OffScreenBM);
            Point p1 = new Point();
            Point p2 = new Point();
            Point p1b = new Point();
            Point p2b = new Point();
            Point z1 = new Point();

            z1.X = 0;
            z1.Y = 0;

            p2b.X = OffScreenBM.Height;
            p2b.Y = OffScreenBM.Width;
            g.Clear(mBackColor);

            // Bars rise from a baseline 30 px above the bottom edge. Each bar has a 5 px minimum,
            // so empty buckets still show.
            p1.Y = OffScreenBM.Height - 30;
            // Threshold markers are thin lines from the baseline to HEIGHT_SCALE px below the top
            // edge.
            z1.Y = OffScreenBM.Height - HEIGHT_SCALE;
            for (int i = 0; i < mResolution + 1; i++)
            {
                p1.X = LEFT_OFF + (int)(i * mPen_Width);
                p2.X = LEFT_OFF + (int)(i * mPen_Width);
                z1.X = LEFT_OFF + (int)(i * mPen_Width);
                p2.Y = (int)(p1.Y - 5 - m_buckets[i] * mScale);
                p2b.Y = p2.Y;
                
                if (i == m_Histo_Threshold1)
                {
                    g.DrawLine(mRedPen[mPen_Width], p1, p2);
                    g.DrawLine(mRedPen[1], p1, z1);
                }
                else if (i == m_Histo_Threshold2)
                {
                    g.DrawLine(mGreenPen[mPen_Width], p1, p2);
                    g.DrawLine(mGreenPen[1], p1, z1);
                }
                else
                    g.DrawLine(mBlackPen[mPen_Width], p1, p2);
            }
            return g;
        }

        public void Gen_Histogram(int min, int max, uint thresh1, uint thresh2, int len, int[] arr)
        {
            int Lab;
            // A range narrower than the bucket count is widened by mResolution so that Div is at
            // least 1. For example, min 0, max 50 and 64 buckets give max 114 and Div 115/64 = 1.
            if (max < (min + mResolution))
                max = max + (int)mResolution;

            for (int i = 0; i < mResolution + 1; ++i) m_buckets[i] = 0.0f;

            int Div = (max - min + 1) / ((int)mResolution);

            int th1 = ((int)thresh1 - min) / Div;
            m_Histo_Threshold1 = (uint) th1; 
            int th2 = ((int)thresh2 - min) / Div;
            m_Histo_Threshold2 = (uint) th2;

            for (int i = 0; i < len; ++i)
            {
                // With min 0, max 1023 and 64 buckets, Div is 16, so 500 goes to bucket 31. Values
                // outside the range clamp to bucket 0 or mResolution.
                Lab = (arr[i] - min) / Div;
                if (Lab > mResolution) Lab = (int)mResolution;
                if (Lab < 0) Lab = 0;
                m_buckets[Lab]++;
            }

            // Dividing by the sample count scales bars as a share of samples: a bucket holding
            // every sample is HEIGHT_SCALE (160) px tall.
            mScale = ((double)HEIGHT_SCALE) / ((double)len);
        }

        public void Gen_Histogram(uint min, uint max, uint thresh1, uint thresh2, int len, uint[] arr)
        {
            uint Lab;
            if (max < (min + mResolution))
                max = max + mResolution;

            // A threshold of 0 keeps the bucket index set by the previous call.
            if (thresh1 != 0)
                m_Histo_Threshold1 = (thresh1 - min) / ((max - min) / mResolution);
            if (thresh2 != 0)
                m_Histo_Threshold2 = (thresh2 - min) / ((max - min) / mResolution);
             
            for (int i = 0; i < mResolution + 1; ++i) m_buckets[i] = 0.0f;

            for (int i = 0; i < len; ++i)
            {
                // Samples below min go to bucket 0 directly, so the unsigned subtraction cannot
                // wrap.
                Lab = arr[i] < min ? 0 : (arr[i] - min) / ((max - min) / mResolution);
                if (Lab > mResolution) Lab = mResolution;
                if (Lab < 0) Lab = 0;
                m_buckets[Lab]++;
            }
            mScale = ((double)HEIGHT_SCALE) / ((double)len);
        }

        /// <summary>
        /// Adds one sample without clearing, so buckets build up across calls until Clear_Hist.
        /// </summary>
        public void Gen_Histogram1(int min, int max, int prox)
        {
            int Lab;
            if (max < (min + mResolution))
                max = max + (int)mResolution;

            Lab = (prox - min) / ((max - min) / ((int)mResolution));
            if (Lab > mResolution) Lab = (int)mResolution;
            if (Lab < 0) Lab = 0;
            m_buckets[Lab]++;
            // This is integer division, 160 / 50 = 3, so each stored sample adds 3 px to its bar.
            mScale = (HEIGHT_SCALE / 50);
        }
        public void Clear_Hist()
        {
            for (int z = 0; z < mResolution + 1; ++z)
                m_buckets[z] = 0.0f;
        }
    }
}
