/*
 * Stateless helpers: integer statistics, a busy wait, a gray color builder, filename cleanup, CSV
 * quoting, CSV save-dialog writers and a fixed label table. The statistics come in two forms: the
 * windowed overloads look only at the last samples entries before a given count, while the shorter
 * overloads scan the first samples entries. No fields are kept, so calls need no order; cShark_APP
 * uses QuoteText when it builds its log rows. Each Print method shows a save dialog and writes
 * nothing if the user cancels.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;



namespace LorviBex
{


  // Just a simple CSV file writer class so push all of Shark App stuff

    class cUtilities
  {
// **********************************
    public int Calc_Max(int samples, int length, int[] arr)
    {
      int max;
      int start;
      int end = length-1;
      int i;

      // The last value seeds max, so length must be at least 1; length 0 makes end -1 and the
      // index throws.
      max = arr[end];

      start = 0;
      // Example: length 100 and samples 32 give end 99 and start 68, so 32 values are compared.
      if (length > samples )
        start = (length - samples) ;

      // The loop stops before end because arr[end] already seeded max. With samples 0, start
      // equals length, the loop is skipped and arr[end] is returned.
      for (i = start; i < end; i++)
      {
        if (arr[i] > max)
          max = arr[i];
      }
      return max;
    }

    public int Calc_Min( int samples, int length, int[] arr )
    {
      int min;
      int start;
      int end = length-1;
      int i;

      if (samples == 0) return 0;
      min = arr[end];

      start = 0;
      if (length > samples)
        start = length - samples;

      for (i = start; i < end; i++)
      {
        // A smaller value is taken only while min is still above zero, so once min reaches 0 or
        // below it stays. Example: window {5, 0, 3} seeds min with 3, takes 0 at index 1 and
        // returns 0; a window ending in 0 returns 0 at once.
        if ((arr[i]) < min)
          if (min > 0)
            min = arr[i];
      }
      return min;
    }

    public float Calc_Avg(int samples, int NextArrIndex, int[] arr)
    {
      float temp = 0;
      int avgLen;
      int start;
      int i;
      float avg = (float)1.0;

      if (samples == 0) return 0;
      avgLen = samples;
      // The window is the avgLen entries just before NextArrIndex, capped at samples. Example:
      // samples 32 and NextArrIndex 10 average arr[0..9] over 10; NextArrIndex 100 averages
      // arr[68..99], the same entries Calc_Max takes with length 100. NextArrIndex 0 gives avgLen
      // 0, and 0 divided by 0 in float yields NaN.
      if (NextArrIndex <= samples)
        avgLen = NextArrIndex;

      start = NextArrIndex - avgLen;
      temp = 0;
      for (i = start; i < NextArrIndex; i++)
        temp += (arr[i]);

      avg = temp / avgLen;
      return (float)avg;
    }

    public float Calc_Stdev(int samples, int NextArrIndex, int[] arr)
    {
      float stdev = (float)0.0;
      float avg;
      int avgLen;
      int i;
      int start;

      if (samples == 0) return (float)0.0;
      avg = Calc_Avg(samples, NextArrIndex, arr);

      avgLen = samples;
      if (NextArrIndex <= samples)
        avgLen = NextArrIndex;
      start = NextArrIndex - avgLen;
      for (i = start; i < NextArrIndex; i++)
      {
        stdev += ((avg - ((float)(arr[i])))) *
            ((avg - ((float)(arr[i]))));
      }
      // Dividing by avgLen rather than avgLen - 1 gives the population form over the same window
      // as Calc_Avg. Example: {2, 4} averages 3, squared deviations sum to 2, variance 1, result
      // 1.
      stdev /= avgLen;
      stdev = (float)System.Math.Sqrt((double)stdev);

      return (float)stdev;
    }

    // the arrays are different here
    public int Calc_Max(int samples, int[] arr)
    {
      // Starting at 0 means an all-negative prefix returns 0 rather than its largest value.
      int max = 0;
      int i;

      if (samples == 0)
        return 0;
      for (i = 0; i < samples; i++)
      {
        if ((arr[i]) > max)
          max = arr[i];
      }
      return max;
    }

    public int Calc_Min(int samples, int[] arr)
    {
      // Entries at or above 66000 are never taken, and the min > 0 guard below stops further
      // updates once min is 0 or below.
      int min = 66000;
      int i;

      if (samples == 0)
        return 0;
      for (i = 0; i < samples; i++)
      {
        if ((arr[i]) < min)
          if (min > 0)
            min = arr[i];
      }
      return min;
    }

    public float Calc_Avg(int samples, int[] arr)
    {
      float avg = (float)1.0;
      float temp;
      int i;

      if (samples == 0)
        return (float)0.0;
      temp = (float)0.0;

      for (i = 0; i < samples; i++)
        temp += arr[i];
      avg = temp / samples;
      return (float)avg;
    }

    public float Calc_Avg(int samples, uint[] arr)
    {
        float avg = (float)1.0;
        float temp;
        int i;

        if (samples == 0)
            return (float)0.0;
        temp = (float)0.0;

        for (i = 0; i < samples; i++)
            temp += arr[i];
        avg = temp / samples;
        // The average is truncated to a whole number before returning: {1, 2} gives 1.5 and
        // returns 1.
        return (float)(uint)avg;
    }

    public float Calc_Stdev(int samples, uint[] arr)
    {
      int i = 0;
      float stdev = (float)0.0;
      float avg;

      // There is no zero-samples check here: samples 0 leaves the sum 0, and 0 divided by 0 gives
      // NaN. Deviations are measured from the truncated average, so {1, 2} uses 1, giving squares
      // 0 and 1, variance 0.5 and about 0.707.
      avg = Calc_Avg(samples,arr);
      for (i=0; i<samples; i++)  
      {
        stdev += ((avg - (Convert.ToSingle(arr[i]))) * 
           (avg - (Convert.ToSingle(arr[i]))));
      }
      stdev /= samples;
      stdev = (float)System.Math.Sqrt(stdev);

      return stdev;
    }

    public float Calc_Stdev(int samples, int[] arr)
    {
      int i = 0;
      float stdev = (float)0.0;
      float avg;

      avg = Calc_Avg(samples,arr);
      while (i < samples)      
      {
        stdev += ((avg - (Convert.ToSingle(arr[i]))) * 
           (avg - (Convert.ToSingle(arr[i]))));
        i++;
      }
      // Population form as in the uint overload, but the int Calc_Avg keeps the fraction of the
      // average.
      stdev /= samples;
      stdev = (float)System.Math.Sqrt(stdev);

      return stdev;
    }

    public float Calc_StdevP(int samples, uint[] arr)
    {
      int i = 0;
      float stdev = 0;
      float avg;

      avg = Calc_Avg(samples,arr);
      for (i=0; i<samples; i++)  
      {
        stdev += ((avg - (Convert.ToSingle(arr[i]))) * 
           (avg - (Convert.ToSingle(arr[i]))));
      }
      stdev /= samples;
      stdev = (float)System.Math.Sqrt(stdev);

      // Returns the deviation as a percentage of the average. Example: {90, 110} averages 100 with
      // deviation 10 and returns 10; an average of 0 yields infinity or NaN rather than an
      // exception.
      return (100 * stdev/avg);
    }

    // write a busy wait
    public void wait(long w)
    {
        // DateTime ticks are 100-nanosecond units, so w of 10000 spins about 1 ms, keeping the
        // calling thread busy throughout.
        long t0 = DateTime.Now.Ticks;
        while ( DateTime.Now.Ticks < (t0 + w) ) ;
    }
// ******************************** 

        public Color Set_Gray(uint l)
        {
            uint ared = 0, agrn = 0, ablu = 0;
            uint Alpha = 0xFF000000;
            // Only the low byte of l is used, copied into blue, green and red with alpha 0xFF.
            // Example: 0x80 gives 0xFF808080, a mid gray; 256 keeps only 0 and gives black.
            ablu = (uint)l & 0xFF;
            agrn = (uint)(l << 8) & 0xFF00;
            ared = (uint)(l << 16) & 0xFF0000;
            Alpha |= ared | agrn | ablu;
            return Color.FromArgb((int)Alpha);
        }

        // Check to see that filenames don't contain invalid characters
        public string ReplaceInvalidFileNameChars(string str)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            string newstr = str;
            int replaceIndex = newstr.IndexOfAny(invalidChars);

            // Each pass replaces the first remaining invalid character with an underscore and
            // rescans from the start, so "a:b?c" becomes "a_b_c"; a null input throws at
            // IndexOfAny.
            while (replaceIndex >= 0)
            {
                newstr = newstr.Substring(0, replaceIndex) + "_" + newstr.Substring(replaceIndex + 1);
                replaceIndex = newstr.IndexOfAny(invalidChars);
            }

            return newstr;
        }

        public string QuoteText(string str)
        {
            // Doubling each inner quote inside surrounding quotes is the CSV escape, so He said
            // "hi" becomes "He said ""hi""", and commas in the text stay in one column.
            return "\"" + str.Replace("\"", "\"\"") + "\"";
        }

        public void Print_String_Array(string filename, ArrayList str1)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            save.FilterIndex = 2;
            save.RestoreDirectory = true;
            save.FileName = filename + ".csv";

            // Each ArrayList entry is written through WriteLine using its ToString, one per line;
            // Close flushes the writer and closes the file stream.
            if (save.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream fs;
                if ((fs = save.OpenFile()) != null)
                {
                    StreamWriter Stream = new StreamWriter(fs);
                    for (int i = 0; i < str1.Count; i++)
                    {
                        Stream.WriteLine(str1[i]);
                    }
                    Stream.Close();
                }
            }
            return;
        }

        public void Print_String_Array(string filename, ArrayList str1, ArrayList str2)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            save.FilterIndex = 2;
            save.RestoreDirectory = true;
            save.FileName = filename + ".csv";

            if (save.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream fs;
                if ((fs = save.OpenFile()) != null)
                {
                    StreamWriter Stream = new StreamWriter(fs);
                    for (int i = 0; i < str1.Count; i++)
                    {
                        // str2 is indexed up to str1's count, so it needs at least as many entries
                        // or the indexer throws; extra str2 entries are not written.
                        Stream.WriteLine(str1[i] + "," + str2[i]);
                    }
                    Stream.Close();
                }
            }
            return;
        }

        public void Print_String_Array(string filename, string tag1, ArrayList str1, string tag2, ArrayList str2)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            save.FilterIndex = 2;
            save.RestoreDirectory = true;
            save.FileName = filename + ".csv";

            if (save.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream fs;
                if ((fs = save.OpenFile()) != null)
                {
                    StreamWriter Stream = new StreamWriter(fs);
                    for (int i = 0; i < str1.Count; i++)
                    {
                        // Each row is tag1, the str1 entry, tag2, then the str2 entry, with both
                        // tags wrapped in quotes as given.
                        Stream.WriteLine("\"" + tag1 + "\"," + str1[i] + ",\"" + tag2 + "\"," + str2[i]);
                    }
                    Stream.Close();
                }
            }
            return;
        }


        public void Print_String(string filename, string str)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "CSV (comma delimited) (*.csv)|*.csv";
            save.FilterIndex = 2;
            save.RestoreDirectory = true;
            save.FileName = filename + ".csv";

            if (save.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream fs;
                if ((fs = save.OpenFile()) != null)
                {
                    StreamWriter Stream = new StreamWriter(fs);
                    Stream.WriteLine(str);
                    Stream.Close();
                }
            }
            return;
        }


        public string Light_Box_Text(int cnt)
        {

            string txt = "";
            // Indexes 0 to 18 each map to one fixed label; any other value, negatives included,
            // returns "LightBox Test".
            switch (cnt)
            {
                case 0: txt = "WarmLED(1) Off 110V"; break;
                case 1: txt = "CoolLED(2) Off 110V"; break;
                case 2: txt = "100WIncand Off 110V"; break;
                case 3: txt = "3000K(4) Off 110V"; break;
                case 4: txt = "3500K(5) Off 110V"; break;
                case 5: txt = "4100K(6) Off 110V"; break;
                case 6: txt = "5000K(7) Off 110V"; break;
                case 7: txt = "6500K(8) Off 110V"; break;
                case 8: txt = "Off, Halogen(19) 140V"; break;
                case 9: txt = "Off, Halogen(19) 120V"; break;
                case 10: txt = "Off, Halogen(19) 90V"; break;
                case 11: txt = "Off, Halogen(19) 60V"; break;
                case 12: txt = "Off, Halogen(19) 45V"; break;
                case 13: txt = "Off, Halogen(19) 30V"; break;
                case 14: txt = "4100K(6), Halogen(19) 120V"; break;
                case 15: txt = "4100K(6), Halogen(19) 90V"; break;
                case 16: txt = "4100K(6), Halogen(19) 60V"; break;
                case 17: txt = "4100K(6), Halogen(19) 45V"; break;
                case 18: txt = "4100K(6), Halogen(19) 30V"; break;
                default: txt = "LightBox Test"; break;
            }

            return txt;
        }
  }
}
