/*
 * Sorts each pixel of a 320x240 packed-colour frame into user-defined colour ranges, then groups
 * touching pixels of the same range into patches. LoadColorRanges must run before Process. It
 * reads the ranges, builds a 64x64x64 lookup table from them, and allocates the segment and patch
 * objects. Process maps each pixel through the table into c_img and repaints the frame with each
 * range's mean colour. It then scans c_img row by row, joining runs with overlapping same-class
 * runs of the row above into patches in cp, and copies patches that are large enough into cpSel
 * with derived coordinates and area.
 */
using BRASAREL;
using CS.Base;
using CS.Base.Doc;
using CS.Math3D;
using System;
using System.Collections.Generic;
using System.IO;


namespace CS.Rescue.Lib
{
    public class ImageProcess
    {
        #region Color Range Class
        
        /// <summary>
        /// One inclusive [Min, Max] bound per compared channel. A sample belongs to the range only
        /// when all three channels fall inside their bounds.
        /// </summary>
        [Serializable]
        public class ColorRange
        {
            /// <summary>
            /// Min1/Max1 bound blue in RGB mode and hue in HSI mode, Min2/Max2 green or saturation,
            /// Min3/Max3 red or lightness; all compared values lie in 0..255.
            /// </summary>
            public int Min1;
            public int Min2;
            public int Min3;
            public int AMin;
            public int Max1;
            public int Max2;
            public int Max3;
            public int AMax;
            public string Name;
            /// <summary>
            /// Packed mean colour of the table samples that matched this range, blue in bits 16-23,
            /// green in 8-15, red in 0-7, the same layout ColorImage reads; set by InitLookupTable.
            /// </summary>
            public int Value;

            /// <summary>
            /// Value stays 0 until InitLookupTable recomputes it.
            /// </summary>
            public ColorRange(string name, int min1, int min2, int min3, int max1, int max2, int max3)
            {
                Name = name;
                Min1 = min1;
                Min2 = min2;
                Min3 = min3;
                Max1 = max1;
                Max2 = max2;
                Max3 = max3;
            }

            /// <summary>
            /// With every bound at 0, the range matches only samples whose three compared channels
            /// are all 0.
            /// </summary>
            public ColorRange()
            {
                Name = "";
                Min1 = 0;
                Min2 = 0;
                Min3 = 0;
                Max1 = 0;
                Max2 = 0;
                Max3 = 0;
            }

            /// <summary>
            /// Copies the name and the six bounds only, so the copy's Value is 0 until the table is
            /// rebuilt.
            /// </summary>
            public ColorRange Clone()
            {
                return new ColorRange(Name, Min1, Min2, Min3, Max1, Max2, Max3);
            }

            /// <summary>
            /// Falls back to "Color" when the name is null or empty.
            /// </summary>
            public override string ToString()
            {
                if (Name == null || Name.Length == 0)
                {
                    return "Color";
                }
                else
                {
                    return Name;
                }
            }
        }
        #endregion

        #region RGB to HRI
        /// <summary>
        /// Takes channels in blue, green, red order and returns hue, saturation and lightness each
        /// scaled to 0..255. Example: pure red (b=0, g=0, r=255) gives MAX=1, MIN=0, Delta=1 and
        /// i1=0.5. Saturation is 1/(2-1)=1, and h1=b2-g2=0, so the results are h=0, s=255 (256
        /// clamped) and l=128.
        /// </summary>
        public void RGB2HSI(int b, int g, int r, ref int h, ref int s, ref int l)
        {
            double r1, g1, b1;
            double MIN = 0;
            double MAX = 0;
            double Delta;
            double r2, g2, b2;
            double h1 = 0;
            double s1 = 0;
            double i1 = 0;

            // Normalise each channel to 0..1 so the formulas below work on fractions.
            r1 = r / 255.0;
            g1 = g / 255.0;
            b1 = b / 255.0;

            // Only the value of MAX is kept, so which branch wins a tie does not matter.
            if ((r >= g) && (r >= b))
                MAX = r1;
            else
                if ((g >= r) && (g >= b))
                MAX = g1;
            else
                    if ((b >= r) && (b >= g))
                MAX = b1;

            if ((r <= g) && (r <= b))
                MIN = r1;
            else
                        if ((g <= r) && (g <= b))
                MIN = g1;
            else
                            if ((b <= r) && (b <= g))
                MIN = b1;

            // Lightness is the midpoint of the largest and smallest channel; mid-grey 128,128,128
            // gives 0.502, which becomes l=128.
            Delta = MAX - MIN;
            i1 = (MAX + MIN) / 2.0;

            // A grey pixel has no hue or saturation; this branch also avoids dividing by a zero
            // Delta below.
            if (Delta == 0)
            {
                h1 = 0;
                s1 = 0;
            }
            else
            {
                // Below half lightness the spread is divided by MAX+MIN, otherwise by 2-MAX-MIN,
                // so saturation stays within 0..1.
                s1 = (i1 < 0.5) ? (Delta / (MAX + MIN)) : (Delta / (2.0 - MAX - MIN));
                // Each channel's distance from the maximum, rescaled so the hue differences below
                // come out in sixths of a turn.
                r2 = (((MAX - r1) / 6.0) + (Delta / 2.0)) / Delta;
                g2 = (((MAX - g1) / 6.0) + (Delta / 2.0)) / Delta;
                b2 = (((MAX - b1) / 6.0) + (Delta / 2.0)) / Delta;

                // The hue sector comes from the channel that equals MAX, tested red first; green
                // and blue add offsets of 1/3 and 2/3.
                if (r1 == MAX)
                    h1 = (b2 - g2);
                else
                        if (g1 == MAX)
                    h1 = (1.0 / 3.0) + (r2 - b2);
                else
                            if (b1 == MAX)
                    h1 = (2.0 / 3.0) + (g2 - r2);

                // Wrap the hue back into [0, 1).
                if (h1 < 0)
                    h1 += 1;
                if (h1 >= 1)
                    h1 -= 1;
            }

            // Scaling by 256 maps 1.0 to 256, so the clamps below cap every result at 255.
            h = (int)(h1 * 256.0);
            s = (int)(s1 * 256.0);
            l = (int)(i1 * 256);

            h = (h > 255) ? 255 : h;
            s = (s > 255) ? 255 : s;
            l = (l > 255) ? 255 : l;
        }
        #endregion


        #region Init Look up Table
        /// <summary>
        /// Fills all 262144 table entries with the index of the first matching range, or with
        /// colors.Count when none matches. It also sets each range's Value to the mean RGB sample
        /// it matched. It must be rerun after colors or bRGBColorSpace change, because ColorImage
        /// only reads the table.
        /// </summary>
        public void InitLookupTable()
        {
            int b, g, r;
            int h = 0, s = 0, l = 0;
            int index;
            int i, j, k;
            int color_segment;

            // With no ranges the table keeps its earlier contents. Since colors.Count is then 0,
            // ColorImage paints every pixel grey.
            if (colors == null || colors.Count < 1)
            {
                return;
            }
            // Per range, X/Y/Z sum the blue, green and red samples it matched and W counts them.
            Vector4[] colorV = new Vector4[colors.Count];
            for (int x = 0; x < colorV.Length; x++)
            {
                colorV[x] = new Vector4(0, 0, 0, 0);
            }

            for (i = 0; i < 64; i++)
            {
                for (j = 0; j < 64; j++)
                {
                    for (k = 0; k < 64; k++)
                    {
                        // Blue takes the top 6 index bits, green the middle 6 and red the low 6.
                        // For example, i=25, j=12, k=50 gives 25*4096 + 12*64 + 50 = 103218.
                        index = (i << (6 + 6)) + (j << 6) + k;
                        // Each sample is the lowest channel value of its 4-wide bucket, 0..252.
                        b = (i << 2);
                        g = (j << 2);
                        r = (k << 2);

                        // In HSI mode the ranges are tested against hue, saturation and lightness
                        // in place of blue, green and red.
                        if (!bRGBColorSpace)
                        {
                            RGB2HSI(b, g, r, ref h, ref s, ref l);
                            b = h;
                            g = s;
                            r = l;
                        }

                        // Start from the no-match class; ranges are tried in list order, so the
                        // earliest overlapping range wins.
                        color_segment = colors.Count;
                        for (int cc = 0; cc < colors.Count; cc++)
                        {
                            if (b >= colors[cc].Min1 && b <= colors[cc].Max1 && g >= colors[cc].Min2 && g <= colors[cc].Max2 && r >= colors[cc].Min3 && r <= colors[cc].Max3)
                            { //is in the range
                                color_segment = cc;
                                break;
                            }
                        }
                        LookUpTable[index] = (byte)(color_segment);
                        if (color_segment < colors.Count)
                        {
                            // The mean is built from the RGB sample even in HSI mode, so Value is
                            // always an RGB colour.
                            colorV[color_segment] += new Vector4((float)(i << 2), (float)(j << 2), (float)(k << 2), 1);
                        }
                    }
                }
            }

            // Average each accumulator and pack it in the same blue-high layout as the input
            // frame.
            for (int x = 0; x < colorV.Length; x++)
            {

                i = (int)(colorV[x].X / colorV[x].W);
                j = (int)(colorV[x].Y / colorV[x].W);
                k = (int)(colorV[x].Z / colorV[x].W);
                colors[x].Value = (i << 16) + (j << 8) + k;
            }
        }
        #endregion

        #region Color Segment/Patch Algorithm

        /// <summary>
        /// One range index per 6-bit-per-channel colour, 64*64*64 entries, filled by
        /// InitLookupTable.
        /// </summary>
        private byte[] LookUpTable = new byte[262144];		            // The LookUP Tale
        /// <summary>
        /// Range index of every pixel of the last frame, row-major, written by ColorImage and
        /// scanned by the patch code.
        /// </summary>
        private byte[] c_img = new byte[320 * 240];
        /// <summary>
        /// Order sets match priority, and Count doubles as the background class id used for
        /// unmatched pixels.
        /// </summary>
        public List<ColorRange> colors = new List<ColorRange>();
        /// <summary>
        /// Process does nothing unless this is set.
        /// </summary>
        public bool bColorCodedImage = false;
        /// <summary>
        /// Chooses RGB or HSI comparison when the table is built, not per frame.
        /// </summary>
        public bool bRGBColorSpace = true;

        /// <summary>
        /// Runs the three stages in order: classify pixels into c_img, build patches from c_img,
        /// then select objects from cp. The image must hold at least 320*240 pixels.
        /// </summary>
        public void Process(int[] image)
        {
            if (image == null)
            {
                return;
            }
            if (bColorCodedImage)
            {
                ColorImage(image);
                GetColorPatchs();
                GetObjectsInPics();
            }
        }
        #region Color Image
        /// <summary>
        /// Drops the low 2 bits of each channel to form the table index. For example, pixel
        /// 0x6432C8 gives b=25, g=12, r=50 and index 103218.
        /// </summary>
        private void ColorImage(int[] image)
        {
            for (int i = 0; i < 320 * 240; i++)
            {
                int color = image[i];
                int b = (0xff0000 & color) >> 18; // (0xff0000 & color) >> (16 + 2);
                int g = (0xff00 & color) >> 10;    // (0xff00 & color) >> (8 + 2);
                int r = (0xff & color) >> 2;       //(0xff & color) >> 2;
                int index = LookUpTable[(b << 12) + (g << 6) + r];
                c_img[i] = (byte)(index);
                // The caller's frame is overwritten in place: matched pixels get their range's
                // mean colour, unmatched ones mid-grey.
                if (index < colors.Count)
                    image[i] = colors[index].Value;
                else
                    image[i] = 0x888888;
            }
        }
        #endregion

        #region Color Patchs
        /// <summary>
        /// Number of cp slots used in the current frame, reset by CP_FirstLine; it includes patches
        /// later absorbed and marked with color -1.
        /// </summary>
        int total_color_patchs = 0;
        /// <summary>
        /// cp holds at most 3600 patches per frame; NewColorPatch drops runs beyond that.
        /// </summary>
        private ColorPatch[] cp = new ColorPatch[3600];
        private ColorPatch[] cpSel = new ColorPatch[1000];

        /// <summary>
        /// A horizontal run of one class within a row: st_x inclusive, end_x exclusive (-1 while
        /// still open), index the owning cp slot or -1, color the class.
        /// </summary>
        private class ColorSegement
        {
            public int st_x;
            public int end_x;
            public int index;
            public int color;
        }
        /// <summary>
        /// Two row buffers; each row's list ends with a sentinel whose st_x and end_x are 326 and
        /// color -1.
        /// </summary>
        ColorSegement[] curline_cs = new ColorSegement[320];
        ColorSegement[] preline_cs = new ColorSegement[320];
        /// <summary>
        /// These point at the two buffers and swap roles each row, so the previous row's runs stay
        /// readable without copying.
        /// </summary>
        ColorSegement[] preline_csp;
        ColorSegement[] curline_csp;

        /// <summary>
        /// Starts a new patch from one closed run. CenterX and CenterY hold coordinate sums, not
        /// means. For example, run [3, 6) adds 3*(3+6-1)/2 = 12 = 3+4+5 to CenterX.
        /// </summary>
        private void NewColorPatch(int cs_index, int y, int color)
        {
            int st_x = 0, end_x = 0;
            st_x = curline_csp[cs_index].st_x;
            end_x = curline_csp[cs_index].end_x;

            // Once 3600 patches exist the run gets index -1, so MergeColorSegment ignores it in
            // the next row.
            if (total_color_patchs >= 3600)
            {
                curline_csp[cs_index].index = -1;
                return;
            }


            cp[total_color_patchs].CenterX = (end_x - st_x) * (st_x + end_x - 1) / 2;
            cp[total_color_patchs].CenterY = y * (end_x - st_x);
            cp[total_color_patchs].total_num = (end_x - st_x);
            cp[total_color_patchs].MaxX = end_x - 1;
            cp[total_color_patchs].MaxY = y;
            cp[total_color_patchs].MinX = st_x;
            cp[total_color_patchs].MinY = y;
            cp[total_color_patchs].color = color;
            curline_csp[cs_index].index = total_color_patchs;
            total_color_patchs++;

        }

        /// <summary>
        /// Splits row 0 into runs, giving each non-background run its own patch, and restarts the
        /// patch count for the frame.
        /// </summary>
        private void CP_FirstLine(int background_color)
        {
            bool background_flag;
            int color;
            int y = 0;
            int cs_num = 0;
            int curpos;
            // Pixel 0 opens a run at x=0 unless it is background.
            curpos = c_img[0];
            cs_num = 0;
            total_color_patchs = 0;

            curline_csp = curline_cs;
            preline_csp = preline_cs;

            color = curpos;
            if (curpos == background_color)
            {
                background_flag = true;
            }
            else
            {
                background_flag = false;
                curline_cs[cs_num].color = curpos;
                curline_cs[cs_num].st_x = 0;
                curline_cs[cs_num].end_x = -1;
            }
            for (int x = 1; x < 320; x++)
            {
                curpos = c_img[x];
                //first line
                if (background_flag)
                {
                    if (curpos != background_color)
                    {
                        curline_cs[cs_num].color = curpos;
                        curline_cs[cs_num].st_x = x;
                        curline_cs[cs_num].end_x = -1;
                        color = curpos;
                        background_flag = false;
                    }
                }
                else
                {//if the color segement changed
                    // A class change closes the run at x (exclusive) and either starts a new run
                    // or enters background.
                    if (color != curpos)
                    {
                        curline_cs[cs_num].end_x = x;
                        NewColorPatch(cs_num, y, color);
                        cs_num++;
                        if (curpos == background_color)
                        {
                            background_flag = true;
                        }
                        else
                        {
                            curline_cs[cs_num].color = curpos;
                            curline_cs[cs_num].st_x = x;
                            curline_cs[cs_num].end_x = -1;
                            color = curpos;
                        }
                    }
                }
            }
            // A run still open at the row's end is closed at 320.
            if (curline_cs[cs_num].end_x == -1)
            {
                if (!background_flag)
                {
                    curline_cs[cs_num].end_x = 320;
                    NewColorPatch(cs_num, y, curline_csp[cs_num].color);
                    cs_num++;
                }
            }
            // Sentinel after the last real run; the scans in MergeColorSegment stop on its 326
            // values.
            curline_cs[cs_num].end_x = 326;
            curline_cs[cs_num].st_x = 326;
            curline_cs[cs_num].color = -1;
        }

        /// <summary>
        /// Links a just-closed run in the current row to every previous-row run of the same class
        /// that shares a column. The first such run's patch takes the new pixels; any further
        /// different patch is folded into it. Runs touching only diagonally stay separate: [5, 10)
        /// over [10, 15) fails st_x &lt; end_x.
        /// </summary>
        private void MergeColorSegment(int cs_index, int y)
        {
            int st_x = 0, end_x = 0;
            int color = curline_csp[cs_index].color;
            int cp_index, this_cp_index;
            int k = 0;
            st_x = curline_csp[cs_index].st_x;
            end_x = curline_csp[cs_index].end_x;
            // The index is cleared before the search, so it records whether any overlap was found;
            // previous runs ending at or before st_x are skipped first.
            curline_csp[cs_index].index = -1;

            while (preline_csp[k].end_x <= st_x) k++;
            while (preline_csp[k].st_x < end_x)
            {
                // Runs of another class, or runs dropped when cp was full, do not connect.
                if (preline_csp[k].color != color || preline_csp[k].index == -1)
                {
                    k++;
                    continue;
                }
                else
                {
                    // First overlap: add this run's coordinate sums, count and X extent to that
                    // patch, and extend its bottom row to y.
                    if (curline_csp[cs_index].index == -1)
                    {
                        cp_index = preline_csp[k].index;
                        curline_csp[cs_index].index = cp_index;
                        cp[cp_index].CenterX += (end_x - st_x) * (st_x + end_x - 1) / 2;
                        cp[cp_index].CenterY += (end_x - st_x) * y;
                        cp[cp_index].total_num += (end_x - st_x);
                        if ((end_x - 1) > cp[cp_index].MaxX)
                        {
                            cp[cp_index].MaxX = end_x - 1;
                        }
                        if (st_x < cp[cp_index].MinX)
                        {
                            cp[cp_index].MinX = st_x;
                        }
                        cp[cp_index].MaxY = y;
                    }
                    else
                    {

                        // A later overlap belonging to another patch means two patches meet
                        // through this run, so they are merged into the first.
                        cp_index = curline_csp[cs_index].index;
                        this_cp_index = preline_csp[k].index;

                        // The overlapped run already belongs to this patch, for example a U shape
                        // closing at this row.
                        if (cp_index == this_cp_index)
                        {
                            k++;
                            continue;
                        }
                        // Relabel every previous-row run of the absorbed patch, up to the
                        // sentinel, so later runs in this row find the surviving patch.
                        for (int m = 0; preline_csp[m].st_x < 326; m++)
                        {
                            if (preline_csp[m].index == this_cp_index)
                                preline_csp[m].index = cp_index;
                        }
                        // Earlier runs of the current row may also point at the absorbed patch and
                        // will be the previous row for y+1.
                        for (int m = 0; m < cs_index; m++)
                        {
                            if (curline_csp[m].index == this_cp_index)
                                curline_csp[m].index = cp_index;
                        }
                        // color -1 marks the slot as absorbed, so GetObjectsInPics skips it.
                        cp[this_cp_index].color = -1;
                        cp[cp_index].CenterX += cp[this_cp_index].CenterX;
                        cp[cp_index].CenterY += cp[this_cp_index].CenterY;
                        cp[cp_index].total_num += cp[this_cp_index].total_num;
                        if (cp[cp_index].MaxX < cp[this_cp_index].MaxX)
                        {
                            cp[cp_index].MaxX = cp[this_cp_index].MaxX;
                        }
                        if (cp[cp_index].MinX > cp[this_cp_index].MinX)
                        {
                            cp[cp_index].MinX = cp[this_cp_index].MinX;
                        }
                    }
                    k++;
                }
            }
            // No same-class overlap: the run starts its own patch.
            if (curline_csp[cs_index].index == -1)
            {
                NewColorPatch(cs_index, y, curline_csp[cs_index].color);
            }
        }

        /// <summary>
        /// Same run scan as CP_FirstLine for row y, except that each closed run is merged with the
        /// previous row through MergeColorSegment.
        /// </summary>
        private void CP_NextLine(int background_color, int y)
        {
            int st_p = y * 320;
            int cs_num = 0;
            int color, curpos;
            int background_flag;
            curpos = c_img[st_p];
            cs_num = 0;

            // Row 0 is written to curline_cs, so odd rows write to preline_cs and read curline_cs,
            // and even rows the reverse.
            if (y % 2 == 0)
            {
                curline_csp = curline_cs;
                preline_csp = preline_cs;
            }
            else
            {
                curline_csp = preline_cs;
                preline_csp = curline_cs;
            }

            color = curpos;

            if (curpos == background_color)
            {
                background_flag = 1;
            }
            else
            {
                background_flag = 0;
                curline_csp[cs_num].color = curpos;
                curline_csp[cs_num].st_x = 0;
                curline_csp[cs_num].end_x = -1;
            }
            for (int x = 1; x < 320; x++)
            {
                curpos = c_img[x + st_p];
                if (background_flag == 1)
                {
                    if (curpos != background_color)
                    {
                        curline_csp[cs_num].color = curpos;
                        curline_csp[cs_num].st_x = x;
                        curline_csp[cs_num].end_x = -1;
                        color = curpos;
                        background_flag = 0;
                    }

                }
                else
                {
                    if (color != curpos)
                    {
                        curline_csp[cs_num].end_x = x;
                        MergeColorSegment(cs_num, y);
                        cs_num++;

                        if (curpos == background_color)
                        {
                            background_flag = 1;
                        }
                        else
                        {
                            curline_csp[cs_num].color = curpos;
                            curline_csp[cs_num].st_x = x;
                            curline_csp[cs_num].end_x = -1;
                            color = curpos;
                        }
                    }
                }
            }
            // A run still open at the row's end is closed at 320 and merged.
            if (curline_csp[cs_num].end_x == -1)
            {
                if (background_flag == 0)
                {
                    curline_csp[cs_num].end_x = 320;
                    MergeColorSegment(cs_num, y);
                    cs_num++;
                }
            }

            // Sentinel that ends this row's list for the next row's merge scans.
            curline_csp[cs_num].end_x = 326;
            curline_csp[cs_num].st_x = 326;
            curline_csp[cs_num].color = -1;

        }

        /// <summary>
        /// Pixels of class colors.Count, the value ColorImage gives unmatched pixels, count as
        /// background and form no runs.
        /// </summary>
        private void GetColorPatchs()
        {

            CP_FirstLine(colors.Count);
            for (int i = 1; i < 240; i++)
            {
                CP_NextLine(colors.Count, i);
            }
        }
        #endregion

        #region Real Objects from Color Patchs
        /// <summary>
        /// Per-row table indexed by the clamped, flipped centroid row y; used for RealY and RealX.
        /// </summary>
        float[] Tan_Alpha = new float[]{
0.999f, 1.006f, 1.012f, 1.018f, 1.024f, 1.031f, 1.037f, 1.043f, 1.05f, 1.056f,
1.063f, 1.069f, 1.076f, 1.082f, 1.089f, 1.096f, 1.102f, 1.109f, 1.116f, 1.123f, 
1.13f, 1.137f, 1.144f, 1.151f, 1.158f, 1.165f, 1.172f, 1.18f, 1.187f, 1.194f, 
1.202f, 1.209f, 1.217f, 1.225f, 1.232f, 1.24f, 1.248f, 1.256f, 1.263f, 1.271f, 
1.279f, 1.288f, 1.296f, 1.304f, 1.312f, 1.321f, 1.329f, 1.337f, 1.346f, 1.355f, 
1.363f, 1.372f, 1.381f, 1.39f, 1.399f, 1.408f, 1.417f, 1.426f, 1.436f, 1.445f, 
1.455f, 1.464f, 1.474f, 1.483f, 1.493f, 1.503f, 1.513f, 1.523f, 1.533f, 1.544f, 
1.554f, 1.565f, 1.575f, 1.586f, 1.597f, 1.608f, 1.619f, 1.63f, 1.641f, 1.652f, 
1.664f, 1.675f, 1.687f, 1.699f, 1.711f, 1.723f, 1.735f, 1.747f, 1.76f, 1.772f, 
1.785f, 1.798f, 1.811f, 1.824f, 1.837f, 1.851f, 1.864f, 1.878f, 1.892f, 1.906f, 
1.92f, 1.935f, 1.949f, 1.964f, 1.979f, 1.994f, 2.01f, 2.025f, 2.041f, 2.057f, 
2.073f, 2.089f, 2.105f, 2.122f, 2.139f, 2.156f, 2.174f, 2.191f, 2.209f, 2.227f, 
2.246f, 2.264f, 2.283f, 2.302f, 2.321f, 2.341f, 2.361f, 2.381f, 2.402f, 2.423f, 
2.444f, 2.465f, 2.487f, 2.509f, 2.532f, 2.554f, 2.578f, 2.601f, 2.625f, 2.649f, 
2.674f, 2.699f, 2.725f, 2.751f, 2.777f, 2.804f, 2.831f, 2.859f, 2.887f, 2.916f, 
2.945f, 2.975f, 3.006f, 3.037f, 3.068f, 3.1f, 3.133f, 3.166f, 3.2f, 3.235f, 
3.27f, 3.306f, 3.343f, 3.381f, 3.419f, 3.458f, 3.498f, 3.539f, 3.581f, 3.624f, 
3.667f, 3.712f, 3.758f, 3.805f, 3.852f, 3.901f, 3.951f, 4.003f, 4.055f, 4.109f, 
4.165f, 4.222f, 4.28f, 4.34f, 4.401f, 4.464f, 4.529f, 4.596f, 4.664f, 4.735f, 
4.807f, 4.882f, 4.959f, 5.038f, 5.12f, 5.205f, 5.292f, 5.382f, 5.475f, 5.571f, 
5.671f, 5.774f, 5.881f, 5.991f, 6.106f, 6.225f, 6.349f, 6.478f, 6.612f, 6.751f, 
6.896f, 7.048f, 7.206f, 7.371f, 7.544f, 7.725f, 7.915f, 8.115f, 8.324f, 8.544f, 
8.776f, 9.021f, 9.28f, 9.554f, 9.844f, 10.153f, 10.481f, 10.831f, 11.204f, 
11.604f, 12.034f, 12.497f, 12.996f, 13.536f, 14.123f, 14.763f, 15.463f, 16.233f, 
17.083f, 18.027f};

        /// <summary>
        /// Per-row table indexed by y; used in RealX and in both pixel-size factors.
        /// </summary>
        float[] Cos_Alpha = new float[]{0.707f, 0.704f, 0.702f, 0.7f, 0.698f, 0.696f, 0.694f, 0.691f, 0.689f, 0.687f, 
0.685f, 0.682f, 0.68f, 0.678f, 0.676f, 0.673f, 0.671f, 0.669f, 0.667f, 0.664f, 
0.662f, 0.66f, 0.658f, 0.655f, 0.653f, 0.651f, 0.648f, 0.646f, 0.644f, 0.641f, 
0.639f, 0.637f, 0.634f, 0.632f, 0.629f, 0.627f, 0.625f, 0.622f, 0.62f, 0.618f, 
0.615f, 0.613f, 0.61f, 0.608f, 0.605f, 0.603f, 0.601f, 0.598f, 0.596f, 0.593f, 
0.591f, 0.588f, 0.586f, 0.583f, 0.581f, 0.578f, 0.576f, 0.573f, 0.571f, 0.568f, 
0.566f, 0.563f, 0.561f, 0.558f, 0.556f, 0.553f, 0.551f, 0.548f, 0.546f, 0.543f, 
0.54f, 0.538f, 0.535f, 0.533f, 0.53f, 0.528f, 0.525f, 0.522f, 0.52f, 0.517f, 
0.515f, 0.512f, 0.509f, 0.507f, 0.504f, 0.501f, 0.499f, 0.496f, 0.493f, 0.491f, 
0.488f, 0.485f, 0.483f, 0.48f, 0.477f, 0.475f, 0.472f, 0.469f, 0.467f, 0.464f, 
0.461f, 0.459f, 0.456f, 0.453f, 0.45f, 0.448f, 0.445f, 0.442f, 0.439f, 0.437f, 
0.434f, 0.431f, 0.428f, 0.426f, 0.423f, 0.42f, 0.417f, 0.415f, 0.412f, 0.409f, 
0.406f, 0.403f, 0.401f, 0.398f, 0.395f, 0.392f, 0.389f, 0.387f, 0.384f, 0.381f, 
0.378f, 0.375f, 0.372f, 0.37f, 0.367f, 0.364f, 0.361f, 0.358f, 0.355f, 0.353f, 
0.35f, 0.347f, 0.344f, 0.341f, 0.338f, 0.335f, 0.332f, 0.33f, 0.327f, 0.324f, 
0.321f, 0.318f, 0.315f, 0.312f, 0.309f, 0.306f, 0.304f, 0.301f, 0.298f, 0.295f, 
0.292f, 0.289f, 0.286f, 0.283f, 0.28f, 0.277f, 0.274f, 0.271f, 0.268f, 0.265f, 
0.263f, 0.26f, 0.257f, 0.254f, 0.251f, 0.248f, 0.245f, 0.242f, 0.239f, 0.236f, 
0.233f, 0.23f, 0.227f, 0.224f, 0.221f, 0.218f, 0.215f, 0.212f, 0.209f, 0.206f, 
0.203f, 0.2f, 0.197f, 0.194f, 0.191f, 0.188f, 0.185f, 0.182f, 0.179f, 0.176f, 
0.173f, 0.17f, 0.167f, 0.164f, 0.161f, 0.158f, 0.155f, 0.152f, 0.149f, 0.146f, 
0.143f, 0.14f, 0.137f, 0.134f, 0.131f, 0.128f, 0.125f, 0.122f, 0.119f, 0.116f, 
0.113f, 0.11f, 0.107f, 0.104f, 0.101f, 0.098f, 0.094f, 0.091f, 0.088f, 0.085f, 
0.082f, 0.079f, 0.076f, 0.073f, 0.07f, 0.067f, 0.064f, 0.061f, 0.058f, 0.055f};

        /// <summary>
        /// Per-column table indexed by the clamped centroid column x; used for RealX.
        /// </summary>
        float[] Tan_Beta = new float[]{-0.531f, -0.527f, -0.523f, -0.52f, -0.516f, -0.512f, -0.508f, -0.504f, -0.5f, -0.496f, 
-0.493f, -0.489f, -0.485f, -0.481f, -0.478f, -0.474f, -0.47f, -0.466f, -0.463f, -0.459f, 
-0.455f, -0.452f, -0.448f, -0.444f, -0.441f, -0.437f, -0.433f, -0.43f, -0.426f, -0.422f, 
-0.419f, -0.415f, -0.412f, -0.408f, -0.405f, -0.401f, -0.397f, -0.394f, -0.39f, -0.387f, 
-0.383f, -0.38f, -0.376f, -0.373f, -0.369f, -0.366f, -0.362f, -0.359f, -0.356f, -0.352f, 
-0.349f, -0.345f, -0.342f, -0.338f, -0.335f, -0.332f, -0.328f, -0.325f, -0.322f, -0.318f, 
-0.315f, -0.311f, -0.308f, -0.305f, -0.301f, -0.298f, -0.295f, -0.291f, -0.288f, -0.285f, 
-0.282f, -0.278f, -0.275f, -0.272f, -0.268f, -0.265f, -0.262f, -0.259f, -0.255f, -0.252f, 
-0.249f, -0.246f, -0.242f, -0.239f, -0.236f, -0.233f, -0.229f, -0.226f, -0.223f, -0.22f, 
-0.217f, -0.213f, -0.21f, -0.207f, -0.204f, -0.201f, -0.198f, -0.194f, -0.191f, -0.188f, 
-0.185f, -0.182f, -0.179f, -0.175f, -0.172f, -0.169f, -0.166f, -0.163f, -0.16f, -0.157f,  
-0.153f, -0.15f, -0.147f, -0.144f, -0.141f, -0.138f, -0.135f, -0.132f, -0.128f, -0.125f, 
-0.122f, -0.119f, -0.116f, -0.113f, -0.11f, -0.107f, -0.104f, -0.101f, -0.098f, -0.094f, 
-0.091f, -0.088f, -0.085f, -0.082f, -0.079f, -0.076f, -0.073f, -0.07f, -0.067f, -0.064f, 
-0.061f, -0.058f, -0.055f, -0.051f, -0.048f, -0.045f, -0.042f, -0.039f, -0.036f, -0.033f, 
-0.03f, -0.027f, -0.024f, -0.021f, -0.018f, -0.015f, -0.012f, -0.009f, -0.006f, -0.003f, 
0, 0.003f, 0.006f, 0.009f, 0.012f, 0.015f, 0.018f, 0.021f, 0.024f, 0.027f, 
0.03f, 0.033f, 0.036f, 0.039f, 0.042f, 0.045f, 0.048f, 0.051f, 0.055f, 0.058f, 
0.061f, 0.064f, 0.067f, 0.07f, 0.073f, 0.076f, 0.079f, 0.082f, 0.085f, 0.088f, 
0.091f, 0.094f, 0.098f, 0.101f, 0.104f, 0.107f, 0.11f, 0.113f, 0.116f, 0.119f, 
0.122f, 0.125f, 0.128f, 0.132f, 0.135f, 0.138f, 0.141f, 0.144f, 0.147f, 0.15f,  
0.153f, 0.157f, 0.16f, 0.163f, 0.166f, 0.169f, 0.172f, 0.175f, 0.179f, 0.182f, 
0.185f, 0.188f, 0.191f, 0.194f, 0.198f, 0.201f, 0.204f, 0.207f, 0.21f, 0.213f, 
0.217f, 0.22f, 0.223f, 0.226f, 0.229f, 0.233f, 0.236f, 0.239f, 0.242f, 0.246f, 
0.249f, 0.252f, 0.255f, 0.259f, 0.262f, 0.265f, 0.268f, 0.272f, 0.275f, 0.278f, 
0.282f, 0.285f, 0.288f, 0.291f, 0.295f, 0.298f, 0.301f, 0.305f, 0.308f, 0.311f, 
0.315f, 0.318f, 0.322f, 0.325f, 0.328f, 0.332f, 0.335f, 0.338f, 0.342f, 0.345f, 
0.349f, 0.352f, 0.356f, 0.359f, 0.362f, 0.366f, 0.369f, 0.373f, 0.376f, 0.38f, 
0.383f, 0.387f, 0.39f, 0.394f, 0.397f, 0.401f, 0.405f, 0.408f, 0.412f, 0.415f, 
0.419f, 0.422f, 0.426f, 0.43f, 0.433f, 0.437f, 0.441f, 0.444f, 0.448f, 0.452f, 
0.455f, 0.459f, 0.463f, 0.466f, 0.47f, 0.474f, 0.478f, 0.481f, 0.485f, 0.489f, 
0.493f, 0.496f, 0.5f, 0.504f, 0.508f, 0.512f, 0.516f, 0.52f, 0.523f, 0.527f};

        /// <summary>
        /// Per-column table indexed by x; used in delta_y.
        /// </summary>
        float[] Cos_Beta = new float[]{0.882f, 0.884f, 0.885f, 0.887f, 0.888f, 0.89f, 0.891f, 0.892f, 0.894f, 0.895f, 
0.896f, 0.898f, 0.899f, 0.9f, 0.902f, 0.903f, 0.904f, 0.906f, 0.907f, 0.908f, 
0.909f, 0.911f, 0.912f, 0.913f, 0.914f, 0.916f, 0.917f, 0.918f, 0.919f, 0.921f,
0.922f, 0.923f, 0.924f, 0.925f, 0.926f, 0.927f, 0.929f, 0.93f, 0.931f, 0.932f, 
0.933f, 0.934f, 0.935f, 0.936f, 0.937f, 0.938f, 0.939f, 0.941f, 0.942f, 0.943f, 
0.944f, 0.945f, 0.946f, 0.947f, 0.948f, 0.949f, 0.949f, 0.95f, 0.951f, 0.952f, 
0.953f, 0.954f, 0.955f, 0.956f, 0.957f, 0.958f, 0.959f, 0.959f, 0.96f, 0.961f, 
0.962f, 0.963f, 0.964f, 0.964f, 0.965f, 0.966f, 0.967f, 0.968f, 0.968f, 0.969f, 
0.97f, 0.971f, 0.971f, 0.972f, 0.973f, 0.973f, 0.974f, 0.975f, 0.975f, 0.976f, 
0.977f, 0.977f, 0.978f, 0.979f, 0.979f, 0.98f, 0.98f, 0.981f, 0.982f, 0.982f, 
0.983f, 0.983f, 0.984f, 0.984f, 0.985f, 0.985f, 0.986f, 0.986f, 0.987f, 0.987f, 
0.988f, 0.988f, 0.989f, 0.989f, 0.99f, 0.99f, 0.99f, 0.991f, 0.991f, 0.992f, 
0.992f, 0.992f, 0.993f, 0.993f, 0.993f, 0.994f, 0.994f, 0.994f, 0.995f, 0.995f, 
0.995f, 0.996f, 0.996f, 0.996f, 0.996f, 0.997f, 0.997f, 0.997f, 0.997f, 0.997f, 
0.998f, 0.998f, 0.998f, 0.998f, 0.998f, 0.998f, 0.999f, 0.999f, 0.999f, 0.999f,
0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 
1.0f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.999f,
0.999f, 0.999f, 0.999f, 0.999f, 0.999f, 0.998f, 0.998f, 0.998f, 0.998f, 0.998f, 
0.998f, 0.997f, 0.997f, 0.997f, 0.997f, 0.997f, 0.996f, 0.996f, 0.996f, 0.996f, 
0.995f, 0.995f, 0.995f, 0.994f, 0.994f, 0.994f, 0.993f, 0.993f, 0.993f, 0.992f, 
0.992f, 0.992f, 0.991f, 0.991f, 0.99f, 0.99f, 0.99f, 0.989f, 0.989f, 0.988f, 
0.988f, 0.987f, 0.987f, 0.986f, 0.986f, 0.985f, 0.985f, 0.984f, 0.984f, 0.983f, 
0.983f, 0.982f, 0.982f, 0.981f, 0.98f, 0.98f, 0.979f, 0.979f, 0.978f, 0.977f, 
0.977f, 0.976f, 0.975f, 0.975f, 0.974f, 0.973f, 0.973f, 0.972f, 0.971f, 0.971f, 
0.97f, 0.969f, 0.968f, 0.968f, 0.967f, 0.966f, 0.965f, 0.964f, 0.964f, 0.963f, 
0.962f, 0.961f, 0.96f, 0.959f, 0.959f, 0.958f, 0.957f, 0.956f, 0.955f, 0.954f, 
0.953f, 0.952f, 0.951f, 0.95f, 0.949f, 0.949f, 0.948f, 0.947f, 0.946f, 0.945f, 
0.944f, 0.943f, 0.942f, 0.941f, 0.939f, 0.938f, 0.937f, 0.936f, 0.935f, 0.934f, 
0.933f, 0.932f, 0.931f, 0.93f, 0.929f, 0.927f, 0.926f, 0.925f, 0.924f, 0.923f, 
0.922f, 0.921f, 0.919f, 0.918f, 0.917f, 0.916f, 0.914f, 0.913f, 0.912f, 0.911f, 
0.909f, 0.908f, 0.907f, 0.906f, 0.904f, 0.903f, 0.902f, 0.9f, 0.899f, 0.898f, 
0.896f, 0.895f, 0.894f, 0.892f, 0.891f, 0.89f, 0.888f, 0.887f, 0.885f, 0.884f};

        /// <summary>
        /// Per-pixel constant that, with FOV_x, scales the table values into delta_x and delta_y.
        /// </summary>
        float delta_redian_per_pixel = 0.0030543f;

        /// <summary>
        /// Turns live patches of at least MinSize pixels into cpSel entries with centroid,
        /// table-derived RealX/RealY and Area, then drops patches of classes 0, 1 or 2 whose Area
        /// is outside that class's limits.
        /// </summary>
        private void GetObjectsInPics()
        {
            int j = 0;
            int MinSize = 8;
            float FOV_x = 16;
            float delta_x = 16;
            float delta_y = 16;
            int sizeInPix;
            int x = 0, y = 0;
            for (int i = 0; i < total_color_patchs; i++)
            {

                // Absorbed patches (color -1) and those under 8 pixels are ignored.
                if (cp[i].color != -1 && cp[i].total_num >= MinSize)
                {
                    // Mean column, clamped so it can index the per-column tables.
                    x = cp[i].CenterX / cp[i].total_num;
                    x = x > 319 ? 319 : x < 0 ? 0 : x;
                    // Rows are flipped so y=0 is the bottom image row. For example, a CenterY sum
                    // of 3000 over 20 pixels gives row 150 and y=89.
                    y = 239 - cp[i].CenterY / cp[i].total_num;
                    y = y > 239 ? 239 : y < 0 ? 0 : y;
                    cpSel[j].CenterX = x;
                    cpSel[j].CenterY = y;
                    cpSel[j].total_num = cp[i].total_num;
                    cpSel[j].RealY = (int)(FOV_x * Tan_Alpha[y]);
                    cpSel[j].RealX = (int)(FOV_x / Cos_Alpha[y] * Tan_Beta[x]);
                    // Size factors per pixel at this position, multiplied with the pixel count
                    // below.
                    delta_x = FOV_x * delta_redian_per_pixel / Cos_Alpha[y] / Cos_Alpha[y];
                    delta_y = FOV_x * delta_redian_per_pixel / Cos_Alpha[y] / Cos_Beta[x] / Cos_Beta[x];
                    // The float product is truncated toward zero.
                    cpSel[j].Area = (int)(delta_x * delta_y * cp[i].total_num);
                    sizeInPix = cpSel[j].Area;
                    cpSel[j].color = cp[i].color;
                    // Each of classes 0, 1 and 2 has its own allowed Area; other classes pass
                    // without a size check.
                    if (cp[i].color == 0 && (sizeInPix < 9 || sizeInPix > 76))
                    {
                        continue;
                    }
                    if (cp[i].color == 1 && (sizeInPix < 4 || sizeInPix > 26))
                    {
                        continue;
                    }
                    if (cp[i].color == 2 && (sizeInPix < 6 || sizeInPix > 46))
                    {
                        continue;
                    }
                    // j advances only for accepted patches, so a rejected entry is overwritten by
                    // the next candidate.
                    j++;
                }
            }
        }

        #endregion

        #region ColorPatch Class
        /// <summary>
        /// Patch record. Centre fields hold coordinate sums in cp, but the clamped centroid in
        /// cpSel.
        /// </summary>
        private class ColorPatch
        {
            public int MinX;
            public int MinY;
            public int MaxX;
            public int MaxY;
            public int CenterX;
            public int CenterY;
            public int total_num;
            public int color;
            public int RealX;
            public int RealY;
            public int Area;
        }
        #endregion

        /// <summary>
        /// Writes the whole range list as XML to Colors.xml in the settings folder.
        /// </summary>
        public void SaveColorRanges()
        {
            if (colors != null)
            {
                Archive.Save_XMLObj(colors, typeof(List<ColorRange>), CSF.Get(CSFolder.Settings) + "Colors.xml");
            }
        }

        /// <summary>
        /// Loads Colors.xml when present and falls back to an empty list. It then rebuilds the
        /// lookup table and allocates the row buffers and patch slots that Process writes into.
        /// Until this runs those arrays hold null entries.
        /// </summary>
        public void LoadColorRanges()
        {
            if (File.Exists(CSF.Get(CSFolder.Settings) + "Colors.xml"))
            {
                colors = (List<ColorRange>)Archive.Load_XMLObj(CSF.Get(CSFolder.Settings) + "Colors.xml", typeof(List<ColorRange>));
            }
            if (colors == null)
            {
                colors = new List<ColorRange>();
            }
            InitLookupTable();
            // A fresh set of segment and patch objects is created on every call.
            for (int x = 0; x < 320; x++)
            {
                curline_cs[x] = new ColorSegement();
                preline_cs[x] = new ColorSegement();
            }
            for (int x = 0; x < 3600; x++)
            {
                cp[x] = new ColorPatch();
                if (x < 1000)
                {
                    cpSel[x] = new ColorPatch();
                }
            }
        }

        #endregion
    }
}
