/*
 * Renders a CIE xy chromaticity chart into a bitmap shown in a PictureBox: a color-filled triangle
 * for the active gamut, a second gamut drawn as an outline, the color-filled horseshoe outline,
 * axes and a ring around a target point. Draw runs these steps in a fixed order over a fresh
 * bitmap, and they share an int matrix the size of the canvas: outline pixels are marked 1, a row
 * scan turns the marks into one span per row, and each painted pixel is marked 2. Fill colors come
 * from solving how much of each active primary mixes to a pixel's x and y.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// One instance draws on one PictureBox; the Load_ calls change the active gamut, and the
    /// change shows only after the next Draw call rebuilds the bitmap.
    /// </summary>
    class cDraw_CIE_Plot
    {
        /// <summary>
        /// Matrix value for pixels painted by a fill; outline pixels hold 1 and untouched pixels 0,
        /// and PaintTargetAt draws only over cells holding this value.
        /// </summary>
        const int COLORFILLED = 2;

        /// <summary>
        /// Chromaticity x at the right edge of the canvas; xToPixel maps 0 to kMaxX onto 0 to
        /// Width, and XYZ_to_RGB also uses this value as its exponent.
        /// </summary>
        public const double kMaxX = 0.8;
        /// <summary>
        /// Chromaticity y at the top edge; yToPixel maps 0 to kMaxY onto Height down to 0, so a
        /// larger y sits higher on the plot.
        /// </summary>
        public const double kMaxY = 0.9;
        /// <summary>
        /// Set to 15000 as a side effect of the CIE, MacBeth and PELNEZA gamut getters, including
        /// the constructor's call to Get_CIE_Gamut.
        /// </summary>
        double m_maxY;

        /// <summary>
        /// PictureBox whose size fixes both the bitmap and the fill matrix, and whose Image
        /// receives the finished bitmap.
        /// </summary>
        PictureBox Canvas;
        /// <summary>
        /// Per-pixel state indexed [x, y], sized once from the canvas in the constructor, holding
        /// 0, 1 for outline pixels, or COLORFILLED. Draw recreates the bitmap at the canvas's
        /// current size, so the PictureBox must keep the size it had at construction or indexing
        /// here goes out of range.
        /// </summary>
        int[,] m_GamutFillMatrix;
        /// <summary>
        /// Replaced with a new blank bitmap on each Draw; every drawing helper and the
        /// CanvasGraphic property work on whatever bitmap this holds, and the constructor's Draw
        /// call assigns the first one.
        /// </summary>
        public Bitmap CanvasBitmap;

        // Raw Data of Chromaticity Diagram
        Triple[] m_Locus = {
                               new Triple(1972.0, 0.529755941, 0.412792633),
                               new Triple(2053.0, 0.520956305, 0.414080084),
                               new Triple(2134.0, 0.512409003, 0.414881156),
                               new Triple(2215.0, 0.504117869, 0.415243503),
                               new Triple(2296.0, 0.496085275, 0.415212852),
                               new Triple(2377.0, 0.488312136, 0.414832519),
                               new Triple(2458.0, 0.480797961, 0.414143103),
                               new Triple(2539.0, 0.473540965, 0.413182304),
                               new Triple(2620.0, 0.466538191, 0.411984855),
                               new Triple(2701.0, 0.459785661, 0.410582531),
                               new Triple(2782.0, 0.453278523, 0.40900423),
                               new Triple(2863.0, 0.4470112, 0.407276086),
                               new Triple(2944.0, 0.44097753, 0.405421623),
                               new Triple(3025.0, 0.435170894, 0.403461924),
                               new Triple(3106.0, 0.429584335, 0.401415802),
                               new Triple(3187.0, 0.424210659, 0.399299992),
                               new Triple(3268.0, 0.419042531, 0.397129319),
                               new Triple(3349.0, 0.414072547, 0.394916876),
                               new Triple(3430.0, 0.409293304, 0.392674189),
                               new Triple(3511.0, 0.404697452, 0.390411367),
                               new Triple(3592.0, 0.400277743, 0.388137251),
                               new Triple(3673.0, 0.396027063, 0.385859542),
                               new Triple(3754.0, 0.391938465, 0.383584925),
                               new Triple(3835.0, 0.388005188, 0.381319182),
                               new Triple(3916.0, 0.384220678, 0.379067285),
                               new Triple(3997.0, 0.380578593, 0.376833495),
                               new Triple(4078.0, 0.377072819, 0.374621438),
                               new Triple(4159.0, 0.373697466, 0.372434182),
                               new Triple(4240.0, 0.370446878, 0.3702743),
                               new Triple(4321.0, 0.367315627, 0.36814393),
                               new Triple(4402.0, 0.364298511, 0.366044827),
                               new Triple(4483.0, 0.361390552, 0.363978408),
                               new Triple(4564.0, 0.358586991, 0.361945798),
                               new Triple(4645.0, 0.35588328, 0.359947861),
                               new Triple(4726.0, 0.353275079, 0.357985237),
                               new Triple(4807.0, 0.350758244, 0.356058367),
                               new Triple(4888.0, 0.348328825, 0.354167525),
                               new Triple(4969.0, 0.345983057, 0.352312832),
                               new Triple(5050.0, 0.343717348, 0.350494284),
                               new Triple(5131.0, 0.34152828, 0.348711765),
                               new Triple(5212.0, 0.339412594, 0.346965064),
                               new Triple(5293.0, 0.337367186, 0.345253888),
                               new Triple(5374.0, 0.3353891, 0.343577876),
                               new Triple(5455.0, 0.333475521, 0.341936609),
                               new Triple(5536.0, 0.331623766, 0.340329617),
                               new Triple(5617.0, 0.329831283, 0.338756392),
                               new Triple(5698.0, 0.328095636, 0.337216391),
                               new Triple(5779.0, 0.326414508, 0.335709043),
                               new Triple(5860.0, 0.324785692, 0.334233757),
                               new Triple(5941.0, 0.323207081, 0.332789926),
                               new Triple(6022.0, 0.32167667, 0.331376929),
                               new Triple(6103.0, 0.320192547, 0.329994138),
                               new Triple(6184.0, 0.318752888, 0.328640919),
                               new Triple(6265.0, 0.317355956, 0.327316634),
                               new Triple(6346.0, 0.316000092, 0.326020648),
                               new Triple(6427.0, 0.314683712, 0.324752326),
                               new Triple(6508.0, 0.313405309, 0.323511037),
                               new Triple(6589.0, 0.31216344, 0.322296156),
                               new Triple(6670.0, 0.310956728, 0.321107064),
                               new Triple(6751.0, 0.309783861, 0.31994315),
                               new Triple(6832.0, 0.308643582, 0.318803812),
                               new Triple(6913.0, 0.307534691, 0.317688457),
                               new Triple(6994.0, 0.306456043, 0.316596502),
                               new Triple(7075.0, 0.30540654, 0.315527377),
                               new Triple(7156.0, 0.304385135, 0.314480519),
                               new Triple(7237.0, 0.303390824, 0.31345538),
                               new Triple(7318.0, 0.302422648, 0.312451422),
                               new Triple(7399.0, 0.301479688, 0.311468117),
                               new Triple(7480.0, 0.300561065, 0.310504953),
                               new Triple(7561.0, 0.299665937, 0.309561427),
                               new Triple(7642.0, 0.298793497, 0.308637048),
                               new Triple(7723.0, 0.297942972, 0.307731338),
                               new Triple(7804.0, 0.297113621, 0.30684383),
                               new Triple(7885.0, 0.296304733, 0.305974069),
                               new Triple(7966.0, 0.295515628, 0.305121611),
                               new Triple(8047.0, 0.294745651, 0.304286024),
                               new Triple(8128.0, 0.293994175, 0.303466888),
                               new Triple(8209.0, 0.2932606, 0.302663792),
                               new Triple(8290.0, 0.292544346, 0.301876337),
                               new Triple(8371.0, 0.291844858, 0.301104136),
                               new Triple(8452.0, 0.291161604, 0.300346809),
                               new Triple(8533.0, 0.29049407, 0.299603989),
                               new Triple(8614.0, 0.289841765, 0.298875319),
                               new Triple(8695.0, 0.289204216, 0.298160451),
                               new Triple(8776.0, 0.288580966, 0.297459045),
                               new Triple(8857.0, 0.287971578, 0.296770772),
                               new Triple(8938.0, 0.28737563, 0.296095313),
                               new Triple(9019.0, 0.286792718, 0.295432356),
                               new Triple(9100.0, 0.28622245, 0.294781598),
                               new Triple(9181.0, 0.285664451, 0.294142744),
                               new Triple(9262.0, 0.285118358, 0.293515508),
                               new Triple(9343.0, 0.284583823, 0.292899613),
                               new Triple(9424.0, 0.284060509, 0.292294786),
                               new Triple(9505.0, 0.283548093, 0.291700766),
                               new Triple(9586.0, 0.283046262, 0.291117295),
                               new Triple(9667.0, 0.282554715, 0.290544126),
                               new Triple(9748.0, 0.282073161, 0.289981015),
                               new Triple(9829.0, 0.281601321, 0.289427728),
                               new Triple(9910.0, 0.281138922, 0.288884036),
                               new Triple(9991.0, 0.280685706, 0.288349716),
                               new Triple(10072.0, 0.280241418, 0.287824552),
                               new Triple(10153.0, 0.279805816, 0.287308333),
                               new Triple(10234.0, 0.279378664, 0.286800855),
                               new Triple(10315.0, 0.278959735, 0.286301917),
                               new Triple(10396.0, 0.27854881, 0.285811327),
                               new Triple(10477.0, 0.278145677, 0.285328896),
                               new Triple(10558.0, 0.277750129, 0.28485444),
                               new Triple(10639.0, 0.277361969, 0.284387781),
                               new Triple(10720.0, 0.276981005, 0.283928745),
                               new Triple(10801.0, 0.276607051, 0.283477163),
                               new Triple(10882.0, 0.276239927, 0.283032871),
                               new Triple(10963.0, 0.27587946, 0.282595708),
                               new Triple(11044.0, 0.275525481, 0.282165519),
                               new Triple(11125.0, 0.275177827, 0.281742152),
                               new Triple(11206.0, 0.27483634, 0.281325459),
                               new Triple(11287.0, 0.274500868, 0.280915297),
                               new Triple(11368.0, 0.274171262, 0.280511525),
                               new Triple(11449.0, 0.273847379, 0.280114007),
                               new Triple(11530.0, 0.27352908, 0.27972261),
                               new Triple(11611.0, 0.27321623, 0.279337205),
                               new Triple(11692.0, 0.272908698, 0.278957665),
                               new Triple(11773.0, 0.272606357, 0.278583869),
                               new Triple(11854.0, 0.272309085, 0.278215696),
                               new Triple(11935.0, 0.272016762, 0.277853029),
                               new Triple(12016.0, 0.271729272, 0.277495756)
                           };

        /// <summary>
        /// Closed horseshoe outline: the second and third values of each entry are the x and y
        /// plotted by DrawOutline, and the last entry repeats the first so the polyline ends where
        /// it began, joining the two ends with a straight line. Around the top of the curve the
        /// first values step by 1 between 510 and 520 instead of by 5, so that part is traced in
        /// shorter segments.
        /// </summary>
        Triple[] chromaticityOutline = {
                                        new Triple(400.0, 0.173123487,0.004842615),
                                        new Triple(405.0, 0.173134328,0.004477612),
                                        new Triple(410.0, 0.172550575,0.004760016),
                                        new Triple(415.0, 0.172023941,0.004876967),
                                        new Triple(420.0, 0.171428571,0.005102041),
                                        new Triple(425.0, 0.170313987,0.005788138),
                                        new Triple(430.0, 0.168877521,0.006900244),
                                        new Triple(435.0, 0.16689529,0.008535284),
                                        new Triple(440.0, 0.164416541,0.010857251),
                                        new Triple(445.0, 0.161120111,0.013793103),
                                        new Triple(450.0, 0.156641662,0.017704887),
                                        new Triple(455.0, 0.150985408,0.022740193),
                                        new Triple(460.0, 0.143960396,0.02970297),
                                        new Triple(465.0, 0.135502671,0.039879121),
                                        new Triple(470.0, 0.124142313,0.057814485),
                                        new Triple(475.0, 0.109594324,0.086842511),
                                        new Triple(480.0, 0.091256205,0.132684231),
                                        new Triple(485.0, 0.068761114,0.200711322),
                                        new Triple(490.0, 0.045377198,0.294951787),
                                        new Triple(495.0, 0.023459943,0.412703479),
                                        new Triple(500.0, 0.008168028,0.538423071),
                                        new Triple(505.0, 0.003858521,0.654823151),
                                        new Triple(510.0, 0.013870246,0.750186428),
                                        new Triple(511.0, 0.02, 0.775),
                                        new Triple(512.0, 0.025, 0.795),
                                        new Triple(513.0, 0.03, 0.8),
                                        new Triple(514.0, 0.035, 0.81),
                                        new Triple(515.0, 0.038851802,0.815),
                                        new Triple(516.0, 0.040,0.815),
                                        new Triple(517.0, 0.050, 0.823),
                                        new Triple(518.0, 0.060, 0.829),
                                        new Triple(519.0, 0.067, 0.830),
                                        new Triple(520.0, 0.074339401,0.833822666),
                                        new Triple(523.0, 0.100, 0.830),
                                        new Triple(525.0, 0.114154776,0.826163941),
                                        new Triple(530.0, 0.154716276,0.805833411),
                                        new Triple(535.0, 0.192840055,0.781698565),
                                        new Triple(540.0, 0.229619673,0.75432909),
                                        new Triple(545.0, 0.265775085,0.724323925),
                                        new Triple(550.0, 0.30157957,0.692366572),
                                        new Triple(555.0, 0.337396231,0.658848333),
                                        new Triple(560.0, 0.373101544,0.62445086),
                                        new Triple(565.0, 0.408748569,0.589624631),
                                        new Triple(570.0, 0.444062464,0.554713903),
                                        new Triple(575.0, 0.478774791,0.520202307),
                                        new Triple(580.0, 0.512472036,0.486577181),
                                        new Triple(585.0, 0.544786506,0.454434115),
                                        new Triple(590.0, 0.575151311,0.424232235),
                                        new Triple(595.0, 0.602932786,0.396496634),
                                        new Triple(600.0, 0.6270366,0.372491145),
                                        new Triple(605.0, 0.648233106,0.351394916),
                                        new Triple(610.0, 0.66578126,0.334019523),
                                        new Triple(615.0, 0.680098565,0.319756486),
                                        new Triple(620.0, 0.691485918,0.308352218),
                                        new Triple(625.0, 0.700606061,0.299300699),
                                        new Triple(630.0, 0.7079568,0.2920432),
                                        new Triple(635.0, 0.714059823,0.285940177),
                                        new Triple(640.0, 0.719056028,0.280943972),
                                        new Triple(645.0, 0.723046092,0.276953908),
                                        new Triple(650.0, 0.725992318,0.274007682),
                                        new Triple(655.0, 0.728271728,0.271728272),
                                        new Triple(660.0, 0.729969013,0.270030987),
                                        new Triple(665.0, 0.731001206,0.268998794),
                                        new Triple(670.0, 0.7319933,0.2680067),
                                        new Triple(675.0, 0.732718894,0.267281106),
                                        new Triple(680.0, 0.73354232,0.26645768),
                                        new Triple(685.0, 0.734375, 0.265625),
                                        new Triple(690.0, 0.734627832,0.265372168),
                                        new Triple(695.0, 0.734883721,0.265116279),
                                        new Triple(700.0, 0.735483871,0.264516129),
                                        new Triple(400.0, 0.173123487,0.004842615)
                                   };
        //***************************************************************************************************************
        //  Local Variables for Class
        //***************************************************************************************************************
        sGamut m_Gamut = new sGamut();
        /// <summary>
        /// Drawn only as an unfilled black triangle on every Draw; the constructor sets it to the
        /// sRGB primaries, and since it is public a caller may replace it before the next Draw.
        /// </summary>
        public sGamut m_Gamut2 = new sGamut();

        /// <summary>
        /// One fill span per canvas row inside the horseshoe outline, keyed by the row number as a
        /// string; built by FillMatrixShape and painted by FillChromaticityDiagram.
        /// </summary>
        Dictionary<string, clsCoordinatePair> m_colOutline = new Dictionary<string, clsCoordinatePair>();
        /// <summary>
        /// The same kind of per-row spans for the active gamut triangle, painted by FillGamut.
        /// </summary>
        Dictionary<string, clsCoordinatePair> m_colGamutOutline = new Dictionary<string, clsCoordinatePair>();

        /// <summary>
        /// While true, FillMatrixShape returns without rebuilding a span dictionary that already
        /// holds spans. The Load_ methods reset it so the next Draw scans again.
        /// </summary>
        bool matrixFilled = false;
   
        //***************************************************************************************************************
        //  Constructor
        //***************************************************************************************************************

        public cDraw_CIE_Plot(PictureBox CIE_Plot)
        {
            Canvas = CIE_Plot;

            // Allocated before the first Draw, which marks and fills it; its size follows the
            // PictureBox at this moment only.
            m_GamutFillMatrix = new int[Canvas.Width, Canvas.Height];
            // The CIE primaries become the filled gamut; this call also sets m_maxY.
            m_Gamut = Get_CIE_Gamut();
            // Get_sRGB_Gamut also clears matrixFilled, so the first Draw scans for spans.
            m_Gamut2 = Get_sRGB_Gamut();
            // Default target point at x 0.4, y 0.4, with Blue taking the remainder so the three
            // add to 1; Paint_CIETargetAt reads Red as x and Green as y.
            dColor xyz = new dColor();
            xyz.Red = 0.40;
            xyz.Green = 0.40;
            xyz.Blue = 1.0 - xyz.Red - xyz.Green;
            // Drawing at once makes the PictureBox show a chart as soon as the object exists and
            // assigns CanvasBitmap, which the other drawing methods need.
            Draw(xyz);
        }

        //***************************************************************************************************************
        // Standard CIE triangle gamuts
        //***************************************************************************************************************
        public void Load_Default_Gamut()
        {
            // Like every Load_ method, swaps the active gamut and clears matrixFilled so the next
            // Draw rescans the triangle; nothing is redrawn until Draw is called.
            m_Gamut = Get_Default_Gamut();
            matrixFilled = false;
        }

        /// <summary>
        /// Returns a new gamut without touching the active one; x and y of each primary are fixed
        /// values and z is derived from them.
        /// </summary>
        public sGamut Get_Default_Gamut()
        {
            sGamut Gamut = new sGamut();

            Gamut.R.x = 0.7077;
            Gamut.R.y = 0.2922;

            Gamut.G.x = 0.2212;
            Gamut.G.y = 0.7358;

            Gamut.B.x = 0.1356;
            Gamut.B.y = 0.0798;

            // z completes each chromaticity so x + y + z = 1; the solves in XYZTOR, XYZTOG and
            // XYZTOB use all three coordinates of every primary, so a gamut without z gives wrong
            // fill colors. For red here, z = 1 - 0.7077 - 0.2922 = 0.0001.
            Gamut.R.z = 1.0 - Gamut.R.x - Gamut.R.y;
            Gamut.G.z = 1.0 - Gamut.G.x - Gamut.G.y;
            Gamut.B.z = 1.0 - Gamut.B.x - Gamut.B.y;
            Gamut.W.z = 1.0 - Gamut.W.x - Gamut.W.y;

            return Gamut;
        }

        public void Load_sRGB_Gamut()
        {
            m_Gamut = Get_sRGB_Gamut();
            matrixFilled = false;
        }

        /// <summary>
        /// Unlike the other getters, this one also clears matrixFilled, so merely asking for the
        /// sRGB values forces the next Draw to rescan the gamut triangle.
        /// </summary>
        public sGamut Get_sRGB_Gamut()
        {
            sGamut Gamut = new sGamut();

            Gamut.R.x = 0.64;
            Gamut.R.y = 0.33;

            Gamut.G.x = 0.30;
            Gamut.G.y = 0.60;

            Gamut.B.x = 0.15;
            Gamut.B.y = 0.06;

            Gamut.W.x = 0.3127;
            Gamut.W.y = 0.3290;

            // Example: red z = 1 - 0.64 - 0.33 = 0.03, green 0.10 and blue 0.79.
            Gamut.R.z = 1.0 - Gamut.R.x - Gamut.R.y;
            Gamut.G.z = 1.0 - Gamut.G.x - Gamut.G.y;
            Gamut.B.z = 1.0 - Gamut.B.x - Gamut.B.y;
            Gamut.W.z = 1.0 - Gamut.W.x - Gamut.W.y;

            matrixFilled = false;
            return Gamut;
        }

        public void Load_Adobe_Gamut()
        {
            m_Gamut = Get_Adobe_Gamut();
            matrixFilled = false;
        }

        /// <summary>
        /// Shares red and blue with Get_sRGB_Gamut and differs only in green, which moves the
        /// triangle's top vertex from 0.30, 0.60 to 0.21, 0.71.
        /// </summary>
        public sGamut Get_Adobe_Gamut()
        {
            sGamut Gamut = new sGamut();

            Gamut.R.x = 0.64;
            Gamut.R.y = 0.33;

            Gamut.G.x = 0.21;
            Gamut.G.y = 0.71;

            Gamut.B.x = 0.15;
            Gamut.B.y = 0.06;

            Gamut.W.x = 0.3127;
            Gamut.W.y = 0.3290;

            Gamut.R.z = 1.0 - Gamut.R.x - Gamut.R.y;
            Gamut.G.z = 1.0 - Gamut.G.x - Gamut.G.y;
            Gamut.B.z = 1.0 - Gamut.B.x - Gamut.B.y;
            Gamut.W.z = 1.0 - Gamut.W.x - Gamut.W.y;

            return Gamut;
        }

        public void Load_CIE_Gamut()
        {
            m_Gamut = Get_CIE_Gamut();
            matrixFilled = false;
        }

        /// <summary>
        /// Besides building the gamut, this sets m_maxY on the instance, as the MacBeth and PELNEZA
        /// getters do.
        /// </summary>
        public sGamut Get_CIE_Gamut()
        {
            sGamut Gamut = new sGamut();

            Gamut.R.x = 0.735;
            Gamut.R.y = 0.2653;

            Gamut.G.x = 0.2738;
            Gamut.G.y = 0.7174;

            Gamut.B.x = 0.1666;
            Gamut.B.y = 0.0089;

            Gamut.W.x = 0.34567;
            Gamut.W.y = 0.3585;
            
            m_maxY = 15000;

            Gamut.R.z = 1.0 - Gamut.R.x - Gamut.R.y;
            Gamut.G.z = 1.0 - Gamut.G.x - Gamut.G.y;
            Gamut.B.z = 1.0 - Gamut.B.x - Gamut.B.y;
            Gamut.W.z = 1.0 - Gamut.W.x - Gamut.W.y;

            return Gamut;
        }

        public void Load_MacBeth_Gamut()
        {
            m_Gamut = Get_MacBeth_Gamut();
            matrixFilled = false;
        }

        /// <summary>
        /// Returns a preset whose three primaries all lie well inside the horseshoe, and also sets
        /// m_maxY.
        /// </summary>
        public sGamut Get_MacBeth_Gamut()
        {
            sGamut Gamut = new sGamut();

            Gamut.R.x = 0.539;
            Gamut.R.y = 0.313;

            Gamut.G.x = 0.305;
            Gamut.G.y = 0.478;

            Gamut.B.x = 0.187;
            Gamut.B.y = 0.129;

            Gamut.W.x = 0.310;
            Gamut.W.y = 0.316;

            m_maxY = 15000;

            Gamut.R.z = 1.0 - Gamut.R.x - Gamut.R.y;
            Gamut.G.z = 1.0 - Gamut.G.x - Gamut.G.y;
            Gamut.B.z = 1.0 - Gamut.B.x - Gamut.B.y;
            Gamut.W.z = 1.0 - Gamut.W.x - Gamut.W.y;

            return Gamut;
        }


        //***************************************************************************************************************
        // PELNEZA Mobile Device Gamut Calls
        //***************************************************************************************************************
        public void Load_PELNEZA_Gamut()
        {
            m_Gamut = Get_PELNEZA_Gamut();
            matrixFilled = false;
        }

        /// <summary>
        /// Both PELNEZA getters use the same white point and set m_maxY to 15000.
        /// </summary>
        public sGamut Get_PELNEZA_Gamut()
        {
            sGamut Gamut = new sGamut();

            Gamut.R.x = 0.59;
            Gamut.R.y = 0.40;

            Gamut.G.x = 0.29;
            Gamut.G.y = 0.59;

            Gamut.B.x = 0.14;
            Gamut.B.y = 0.09;

            Gamut.W.x = 0.34567;
            Gamut.W.y = 0.35850;

            m_maxY = 15000;

            Gamut.R.z = 1.0 - Gamut.R.x - Gamut.R.y;
            Gamut.G.z = 1.0 - Gamut.G.x - Gamut.G.y;
            Gamut.B.z = 1.0 - Gamut.B.x - Gamut.B.y;
            Gamut.W.z = 1.0 - Gamut.W.x - Gamut.W.y;

            return Gamut;
        }

        /// <summary>
        /// Second PELNEZA preset, differing from the first in all three primaries; blue moves from
        /// 0.14, 0.09 to 0.20, 0.20.
        /// </summary>
        public sGamut Get_PELNEZA_Gamut1()
        {
            sGamut Gamut = new sGamut();

            Gamut.R.x = 0.58;
            Gamut.R.y = 0.40;

            Gamut.G.x = 0.28;
            Gamut.G.y = 0.52;

            Gamut.B.x = 0.20;
            Gamut.B.y = 0.20;

            Gamut.W.x = 0.34567;
            Gamut.W.y = 0.35850;

            m_maxY = 15000;

            Gamut.R.z = 1.0 - Gamut.R.x - Gamut.R.y;
            Gamut.G.z = 1.0 - Gamut.G.x - Gamut.G.y;
            Gamut.B.z = 1.0 - Gamut.B.x - Gamut.B.y;
            Gamut.W.z = 1.0 - Gamut.W.x - Gamut.W.y;

            return Gamut;
        }

        //***************************************************************************************************************
        // Support for Fill Matrix for Line Drawings and CIE Gamut
        //***************************************************************************************************************

        static void FillInBoundedBox(
                Bitmap inBitmap,
                ref int[,] nFillMatrix,
                int x,
                int X1,
                int y,
                int Y1,
                Color nColor
            )
        {
            // Marks in the matrix every pixel inside the box spanned by one line segment whose
            // color matches the given color, which is how a freshly drawn black segment is
            // recorded as 1s for the row scan in FillMatrixShape. Any other pixel of that color
            // already inside the box is marked too, and nothing is ever unmarked here.
            int nPixel = 0;
            int nColorOutline = nColor.ToArgb();

            // Corners are put in order first so both loops count upward whatever direction the
            // segment was drawn in.
            if (Y1 < y)
                swap(ref y, ref Y1);

            if (X1 < x)
                swap(ref x, ref X1);

            // Both ranges stop short of Y1 and X1, so the segment's end row and column are not
            // checked, and a purely horizontal or vertical segment gives an empty box. Example: a
            // segment from (10, 20) to (13, 20) has y = Y1 = 20, so no row is scanned and nothing
            // is marked.
            for (int yy = y; yy < Y1; yy++)
            {
                for (int xx = x; xx < X1; xx++)
                {
                    // ToArgb compares the full color including alpha, so pixels the fresh bitmap
                    // has not drawn on never match black; GetPixel reads one pixel per call, so
                    // cost grows with the box area.
                    nPixel = inBitmap.GetPixel(xx, yy).ToArgb();
                    if (nPixel == nColorOutline)
                        nFillMatrix[xx, yy] = 1;
                }
            }
        }

        /// <summary>
        /// Draws a polyline through the points in order and marks each segment's black pixels,
        /// using First as x and Second as y; element 0 is read before the loop, so the list needs
        /// at least one point, and it must repeat its first point at the end to close the shape.
        /// </summary>
        public void DrawOutlineFill(List<Pair> nGraph, ref int[,] nFillMatrix)
        {
            int count = nGraph.Count();
            int localX = xToPixel(nGraph[0].First, CanvasBitmap);
            int localY = yToPixel(nGraph[0].Second, CanvasBitmap);

            // Starting at 1 joins each point to the one before it, giving count - 1 segments.
            for (int i = 1; i < count; i++)
            {
                int newX = xToPixel(nGraph[i].First, CanvasBitmap);
                int newY = yToPixel(nGraph[i].Second, CanvasBitmap);
                CanvasGraphic.DrawLine(System.Drawing.Pens.Black, localX, localY, newX, newY);

                // Marking must follow DrawLine, because FillInBoundedBox finds the segment by
                // reading back the black pixels just drawn.
                FillInBoundedBox(CanvasBitmap, ref nFillMatrix, localX, newX, localY, newY, Color.Black);
   
                localX = newX;
                localY = newY;
            }
        }

        //***************************************************************************************************************
        // Converts measured Colorimeter response into a proper Gamut
        //***************************************************************************************************************

        public sGamut GetGamut_FromCal(double[,] Cal)
        {
            // Builds a gamut from a 3 by 3 array whose columns 0, 1 and 2 hold the three readings
            // for the red, green and blue primary; each column is divided by its own sum to give
            // x, y and z. Example: a column of 20, 10, 10 sums to 40 and gives 0.5, 0.25, 0.25. A
            // column summing to zero divides by zero and yields non-finite values. The white point
            // is not set, and the result is only returned, not made active.
            sGamut Gamut = new sGamut();

            double s;
            double R = Cal[0, 0];
            double G = Cal[1, 0];
            double B = Cal[2, 0];

            // Dividing by the sum makes the three results add to 1, which is why z here comes from
            // the data instead of from 1 - x - y.
            s = R + G + B;

            Gamut.R.x = R / s;
            Gamut.R.y = G / s;
            Gamut.R.z = B / s;

            R = Cal[0, 1];
            G = Cal[1, 1];
            B = Cal[2, 1];

            s = R + G + B;

            Gamut.G.x = R / s;
            Gamut.G.y = G / s;
            Gamut.G.z = B / s;

            R = Cal[0, 2];
            G = Cal[1, 2];
            B = Cal[2, 2];

            s = R + G + B;

            Gamut.B.x = R / s;
            Gamut.B.y = G / s;
            Gamut.B.z = B / s;

            return Gamut;
        }

        //***************************************************************************************************************
        // Gamut outline version of DrawOutline.
        //***************************************************************************************************************

        public void DrawGamutOutline(sGamut Gamut)
        {
            // Same polyline as DrawOutlineFill over R, G, B and back to R, but it only draws
            // lines: the matrix is not marked, so this triangle gets no fill of its own.
            List<Pair> Points = new List<Pair>();

            Points.Add(new Pair(Gamut.R.x, Gamut.R.y));
            Points.Add(new Pair(Gamut.G.x, Gamut.G.y));
            Points.Add(new Pair(Gamut.B.x, Gamut.B.y));
            // Repeating R closes the triangle; four points give three edges.
            Points.Add(new Pair(Gamut.R.x, Gamut.R.y));

            int count = Points.Count();
            int localX = xToPixel(Points[0].First, CanvasBitmap);
            int localY = yToPixel(Points[0].Second, CanvasBitmap);

            for (int i = 1; i < count; i++)
            {
                int newX = xToPixel(Points[i].First, CanvasBitmap);
                int newY = yToPixel(Points[i].Second, CanvasBitmap);
                CanvasGraphic.DrawLine(System.Drawing.Pens.Black, localX, localY, newX, newY);

                localX = newX;
                localY = newY;
            }

        }

        //***************************************************************************************************************
        // Draws the Chromaticity Diagram Outline in the PictureBox
        //***************************************************************************************************************
        public void DrawOutline(Triple[] nGraph, ref int[,] nFillMatrix)
        {
            // Draws and marks a Triple polyline, taking x from Second and y from Third; the first
            // value of each entry is not read here.
            int count = nGraph.Count();
            int localX = xToPixel(nGraph[0].Second, CanvasBitmap);
            int localY = yToPixel(nGraph[0].Third, CanvasBitmap);

            // Unlike DrawOutlineFill, the loop starts at 0, so the first pass joins point 0 to
            // itself and its empty box marks nothing.
            for (int i = 0; i < count; i++)
            {
                int newX = xToPixel(nGraph[i].Second, CanvasBitmap);
                int newY = yToPixel(nGraph[i].Third, CanvasBitmap);
                CanvasGraphic.DrawLine(System.Drawing.Pens.Black, localX, localY, newX, newY);

                // These marks are the 1s that FillMatrixShape later reads as the left and right
                // walls of each horseshoe row.
                FillInBoundedBox(CanvasBitmap, ref nFillMatrix, localX, newX, localY, newY, Color.Black);
 
                localX = newX;
                localY = newY;
            }
        }

        //***************************************************************************************************************
        // Draws the axes and axes labels in the PictureBox
        //***************************************************************************************************************
        private void DrawAxes()
        {
            // The x axis runs along the bottom pixel row and the y axis along the left column,
            // both drawn in black over the plot.
            CanvasGraphic.DrawLine(System.Drawing.Pens.Black, 0, Canvas.Height - 1, Canvas.Width, Canvas.Height - 1);
            CanvasGraphic.DrawLine(System.Drawing.Pens.Black, 0, Canvas.Height - 1, 0, 0);

            double stepSize = 0.1;
            int tickLength = 5;

            System.Drawing.Font fnt = new System.Drawing.Font("MS Gothic", 6);

            // Ticks and labels go every 0.1 in x; each label sits 3 pixels right of its tick and
            // just above it.
            for (double x = stepSize; x < kMaxX; x += stepSize)
            {
                // Example: on a 400 pixel wide canvas, x = 0.2 maps to 0.2 * 400 / 0.8 = 100.
                int xPix = xToPixel(x, CanvasBitmap);

                CanvasGraphic.DrawLine(System.Drawing.Pens.Gray, xPix, Canvas.Height - 1, xPix, Canvas.Height - tickLength - 1);

                float LabelY = Canvas.Height - tickLength - 8;
                CanvasGraphic.DrawString(x.ToString("0.0"), fnt, System.Drawing.Brushes.Black, xPix + 3, LabelY);
            }

            // The loop variable counts from the top: the tick is placed at kMaxY - y, so the first
            // pass, y = 0.1, draws the 0.8 tick near the top edge.
            for (double y = stepSize; y < kMaxY; y += stepSize)
            {
                // Example: on a 450 pixel tall canvas, the value 0.8 maps to 450 - 0.8 * 450 / 0.9
                // = 50.
                int yPix = yToPixel(kMaxY - y, CanvasBitmap);

                CanvasGraphic.DrawLine(System.Drawing.Pens.Gray, 0, yPix, tickLength, yPix);

                float LabelY = yPix + 1;

                CanvasGraphic.DrawString((kMaxY - y).ToString("0.0"), fnt, System.Drawing.Brushes.Black, 4, LabelY);
            }
        }

        //***************************************************************************************************************
        // Draws the locus lines in the PictureBox
        //***************************************************************************************************************
        private void DrawLocus()
        {
            // Joins each m_Locus entry to the next with a black line, giving one fewer segment
            // than entries, with x from Second and y from Third; the points are not marked in the
            // matrix, so the curve gets no fill.
            for (int wavelength = 0; wavelength < m_Locus.Count() - 1; wavelength++)
            {
                //Draw the given locus Trip
                CanvasGraphic.DrawLine(System.Drawing.Pens.Black, xToPixel(m_Locus[wavelength].Second, CanvasBitmap),
                                        yToPixel(m_Locus[wavelength].Third, CanvasBitmap),
                                        xToPixel(m_Locus[wavelength + 1].Second, CanvasBitmap),
                                        yToPixel(m_Locus[wavelength + 1].Third, CanvasBitmap));
            }
        }

        //***************************************************************************************************************
        // Fills the color in the chromaticity diagram
        //***************************************************************************************************************
        private void FillChromaticityDiagram()
        {
            // Paints every span in m_colOutline: each pixel from X1 to X2 on row Y1 gets the color
            // XYZ_to_RGB works out for it and is marked COLORFILLED. Colors depend only on the
            // pixel position and the active gamut, so pixels already painted by FillGamut receive
            // the same color again.
            int x, y;
            //Compute x coordinate values for filling the color
            //Compute y coordinate values for filling the color
            //From top to bottom, left to right
            foreach (KeyValuePair<string, clsCoordinatePair> kvPair in m_colOutline) {
                for (x = kvPair.Value.X1; x <= kvPair.Value.X2; x++) {
                    y = kvPair.Value.Y1;
                    // XYZ_to_RGB returns nothing; it leaves its result in the R, G and B fields,
                    // which the next line reads, so the two calls must stay together.
                    XYZ_to_RGB(x, y);

                    CanvasBitmap.SetPixel(x, y, Color.FromArgb(R, G, B));

                    // Marking 2 lets PaintTargetAt tell painted pixels apart from outline and
                    // empty ones.
                    m_GamutFillMatrix[x, y] = COLORFILLED;
                }
            }
        }

/*
*****************************************************************
******  PLOT LOCUS on CIE CHROMATICITY DIAGRAM
*****************************************************************
*/
        public void Draw(dColor xyz)
        {

            // A new bitmap each time drops everything drawn before, including the previous target
            // rings.
            CanvasBitmap = new Bitmap(Canvas.Width, Canvas.Height);
            // The gamut triangle goes first because it clears the matrix; the horseshoe marks
            // added after it survive until the next Draw.
            DrawGamutTriangle();
            // The second gamut is drawn after the triangle fill so its black lines lie on top of
            // the colored triangle.
            DrawGamutOutline(m_Gamut2);
            // Its black pixels are added to the matrix on top of the gamut marks; the boxes also
            // pick up any black pixel already in them, such as the two triangles' lines.
            DrawOutline(chromaticityOutline, ref m_GamutFillMatrix);
            // After the first Draw this returns at once while matrixFilled is true and
            // m_colOutline holds spans, so the horseshoe spans are reused; a Load_ call clears the
            // flag, but the triangle's scan sets it again before this line, so the horseshoe spans
            // still stay as they were.
            FillMatrixShape(ref m_GamutFillMatrix, ref m_colOutline);
            FillChromaticityDiagram();
            // Axes and labels come after both fills so the colors do not cover them.
            DrawAxes();
            // The target rings are drawn last, over everything else.
            Paint_CIETargetAt(xyz);
            // Only now does the PictureBox get the new bitmap.
            Canvas.Image = CanvasBitmap;
        }

/*
*****************************************************************
******  INDIVIDUAL DIAGRAM ELEMENT PLOTS
*****************************************************************
*/
        public Graphics CanvasGraphic
        {
            // Each read builds a new Graphics over the current CanvasBitmap, so every DrawLine
            // call in this class gets its own object and draws on whichever bitmap Draw last
            // assigned.
            get
            {
                return Graphics.FromImage(CanvasBitmap);
                // Get the graphic object
            }
        }

        /// <summary>
        /// Outlines the active gamut, records its per-row spans and paints them; the order matters
        /// because marking reads back the lines just drawn and the span scan reads the marks.
        /// </summary>
        private void DrawGamutTriangle()
        {
            //Plot lines from Red to Green to Blue and back to Red to Outline
            //RGB values represent the vertices of the gamut
            //RGB pattern is fixed for Gamut output and Fill
            List<Pair> Points = new List<Pair>();

            Points.Add(new Pair(m_Gamut.R.x, m_Gamut.R.y));
            Points.Add(new Pair(m_Gamut.G.x, m_Gamut.G.y));
            Points.Add(new Pair(m_Gamut.B.x, m_Gamut.B.y));
            Points.Add(new Pair(m_Gamut.R.x, m_Gamut.R.y));

            // Clearing first leaves only this triangle's outline in the matrix, so the row scan
            // does not meet the horseshoe marks left by the previous Draw.
            Clear_Matrix();
            DrawOutlineFill(Points, ref m_GamutFillMatrix);

            // Spans are rescanned only when matrixFilled is false or the dictionary is empty;
            // otherwise the spans from an earlier scan are painted again.
            FillMatrixShape(ref m_GamutFillMatrix, ref m_colGamutOutline);
            FillGamut();
        }

        /// <summary>
        /// Resets every cell to 0; this is the only place where marks are removed.
        /// </summary>
        private void Clear_Matrix()
        {
            //Clear the Fillmatrix
            for (int yy = 0; yy < Canvas.Height; yy++)
            {
                for (int xx = 0; xx < Canvas.Width; xx++)
                    m_GamutFillMatrix[xx, yy] = 0;
            }
        }
        
        // Fill Coordinate Matrix
        private void FillMatrixShape(ref int[,] nFillMatrix, ref Dictionary<string, clsCoordinatePair> m_Col)
        {
            // Scans each matrix row left to right for the first gap between outline marks and
            // records at most one span per row in m_Col; rows without a complete gap get no entry.
            // Returning here reuses spans from an earlier call, which keeps repeated Draw calls
            // from rescanning.
            if (matrixFilled && m_Col.Count > 0) return;

            // Clearing first keeps each row key unique, since Add throws on a duplicate key;
            // setting the flag here makes the next call skip whichever dictionary it is given, as
            // long as that dictionary holds spans, until a Load_ call resets it.
            m_Col.Clear();
            matrixFilled = true;
            int x;
            int y;
            int count;
            bool FillMode;
            clsCoordinatePair Coordinate = null;

            // GetUpperBound(1) is the last row index, Height - 1, and GetUpperBound(0) the last
            // column, Width - 1, so x + 1 below never passes the last column.
            for (y = 0; y <= nFillMatrix.GetUpperBound(1); y++)
            {
                count = 0;
                Coordinate = new clsCoordinatePair();
                FillMode = false;
                int limit = nFillMatrix.GetUpperBound(0);

                // Looking for point on the lower left
                for (x = 0; x <= nFillMatrix.GetUpperBound(0) - 1; x++)
                {
                    // A mark followed by an empty cell opens a span at the empty cell; only 1 and
                    // 0 count, so a cell holding COLORFILLED neither opens nor closes a span.
                    // Example: a row reading 0, 1, 1, 0, 0, 0, 1, 0 opens at x = 3 when x = 2 and
                    // closes at x = 5, giving the span 3 to 5.
                    if ((nFillMatrix[x, y] == 1 & nFillMatrix[x + 1, y] == 0))
                    {
                        FillMode = true;
                        Coordinate.X1 = x + 1;
                        Coordinate.Y1 = y;
                        count += 1;
                    }
                    // Looking for point on the upper Right
                    else if (FillMode && nFillMatrix[x, y] == 0 & nFillMatrix[x + 1, y] == 1)
                    {
                        // The span ends at the last empty cell before the next mark, so the marks
                        // themselves are not painted; FillMode stops the 0 to 1 step left of the
                        // first mark from closing a span that was never opened.
                        Coordinate.X2 = x;
                        Coordinate.Y2 = y;
                        count += 1;
                    }

                    // The first opened and closed pair ends the row scan, so a row that crosses
                    // the outline more than twice gets only its leftmost gap filled.
                    if (count == 2)
                    {
                        // Y1 and Y2 are the same row, so each entry covers one horizontal run.
                        m_Col.Add(Coordinate.Y1.ToString(), Coordinate);
                        break;
                    }
                }
                Coordinate = null;
            }
        }

        //Gamut version of FillChromaticityDiagram
        private void FillGamut()
        {
            // Paints the triangle spans in m_colGamutOutline the same way FillChromaticityDiagram
            // paints the horseshoe spans, with the same pixel-to-color step and the same marks.
            int x, y;

            foreach (KeyValuePair<string, clsCoordinatePair> kvPair in m_colGamutOutline) {
                for (x = kvPair.Value.X1; x <= kvPair.Value.X2; x++) {
                    y = kvPair.Value.Y1;

                    //From given R,G,and B, determine the XYZ values
                    XYZ_to_RGB(Convert.ToInt32(x), Convert.ToInt32(y));

                    //and set the Image Color
                    //Fill in the color, including the outlines
                    CanvasBitmap.SetPixel(x, y, Color.FromArgb(R, G, B));

                    // These 2s are still in the matrix when the horseshoe outline is marked, so
                    // the horseshoe row scan treats them as neither mark nor gap.
                    m_GamutFillMatrix[x, y] = COLORFILLED;
                }
            }
        }

        /// <summary>
        /// Estimates a correlated color temperature from a point, reading Red as x and Green as y,
        /// with a cubic in n, the ratio of the point's offsets from 0.332 and 0.1858. Example: x
        /// 0.3127, y 0.3290 gives n = -0.0193 / -0.1432 = 0.1348 and a result of about 6505.
        /// </summary>
        public double xyz_to_CCT(dColor xyz)
        {
            double nCCT;
            double n = (xyz.Red - 0.332) / (0.1858 - xyz.Green); 
            nCCT = 449 * n*n*n + 3525 * n*n + 6823.2*n + 5520.33;

            // Any estimate above 10000 or below 1000 comes back as 0.
            if (nCCT > 10000) nCCT = 0;
            if (nCCT < 1000) nCCT = 0;

            return nCCT;
        }

        /// <summary>
        /// Results of XYZ_to_RGB, each 0 to 255, read by the fill loops right after each call.
        /// </summary>
        int R, G, B;
        /// <summary>
        /// Works out a display color for one pixel: converts the pixel back to chromaticity x and
        /// y, solves for the three primary weights of the active gamut, scales them so the largest
        /// is 1, raises each to the power 0.8 and stores 0 to 255 values in the R, G and B fields.
        /// The local doubles shadow those fields, so the last lines write through this.
        /// </summary>
        private void XYZ_to_RGB(int PixX, int PixY)
        {
            double gamma; 
            double x, y, z;
            double R, G, B;
            double maxValue;

            /*
                The proper function to convert xyY space to RGB requires that the 
                brightness Y be within the 0 to 1 range.  This is not a valid number
                in terms of being light intensity or luminance values.  For this case 
                we presume that the Y axis is a percentage of brightness, and assume 
                proper operation by converting to a ratio of Green luminance to Max 
                possible luminance expected, in this case Max Luminance of 'Y' 

                W is RGB matrix, C is xyz coord 

                [=+++= W =+++=]   [=+++= MxC =+++=]  [==+++== C ==+++==]
                [   R          ]         -1                 [    x    ]
                [              ] =  rgb_Matrix   * r_lum    [         ]
                [   G          ]                            [    y    ]
                [              ]                            [         ]
                [   B          ]                            [    z    ]
                [=+++=     =+++=]                            [=+++= =+++=]
            */
            gamma = kMaxX;
            x = PixelToX(PixX, CanvasBitmap);
            // PixelToY counts from the top, so subtracting from kMaxY recovers the plot's y.
            // Example: on a 450 pixel tall canvas, pixel row 300 gives 0.6 and y = 0.3, matching
            // yToPixel(0.3) = 300.
            y = kMaxY - PixelToY(PixY, CanvasBitmap);
            // z completes x + y + z = 1, the same form the gamut primaries use.
            z = 1.0 - (x + y);

            // Each weight is clamped to 0 to 1, so for a pixel outside the triangle the negative
            // weights become 0.
            R = XYZTOR(x, y, z);
            G = XYZTOG(x, y, z);
            B = XYZTOB(x, y, z);

            // The small floor keeps the divisions below finite when all three weights are 0, in
            // which case the pixel comes out black.
            maxValue = 1e-6;
            if (R > maxValue) maxValue = R;
            if (G > maxValue) maxValue = G;
            if (B > maxValue) maxValue = B;

            // Dividing by the largest weight puts at least one channel at 255. Example: weights
            // 0.5, 0.25 and 0 give 255, 255 * 0.5^0.8 = 146 and 0.
            this.R = (Int32)(255 * Math.Pow(R / maxValue, gamma));
            this.G = (Int32)(255 * Math.Pow(G / maxValue, gamma));
            this.B = (Int32)(255 * Math.Pow(B / maxValue, gamma));
        }

        //Bounds function for 0 <= x < 1
        private double Between0and1(double d)
        {
            // Clamps into the closed range 0 to 1, returning both ends as they are; a NaN fails
            // both tests and is returned unchanged.
            if (d < 0.0) return 0.0;
            else if (d > 1.0) return 1.0;
            else return d;
        }

        public double XYZTOR(double x, double y, double z)
        {
            // Cramer's rule for the red weight r in r*R + g*G + b*B = (x, y, z), with the
            // primaries as matrix columns: the numerator is the determinant with the red column
            // replaced by (x, y, z), the denominator the determinant of all three primaries. At R
            // itself the result is 1, and on the line through G and B it is 0. The three primaries
            // must not lie on one line, or the denominator is 0.
            double retVal = (-(m_Gamut.G.x * y * m_Gamut.B.z) + x * m_Gamut.G.y * m_Gamut.B.z + m_Gamut.G.x * m_Gamut.B.y * z - m_Gamut.B.x * m_Gamut.G.y * z - x * m_Gamut.B.y * m_Gamut.G.z + m_Gamut.B.x * y * m_Gamut.G.z)
                               / (m_Gamut.R.x * m_Gamut.G.y * m_Gamut.B.z - m_Gamut.G.x * m_Gamut.R.y * m_Gamut.B.z - m_Gamut.R.x * m_Gamut.B.y * m_Gamut.G.z + m_Gamut.B.x * m_Gamut.R.y * m_Gamut.G.z + m_Gamut.G.x * m_Gamut.B.y * m_Gamut.R.z - m_Gamut.B.x * m_Gamut.G.y * m_Gamut.R.z);
            return Between0and1(retVal);
        }

        /// <summary>
        /// Green weight by the same rule, with the green column replaced by (x, y, z); the
        /// denominator is the same determinant as in XYZTOR.
        /// </summary>
        public double XYZTOG(double x, double y, double z)
        {
            /*
            G = (x * R.y * B.z -  x * R.z * B.y - R.x * y * B.z + B.x * y * R.z + R.x * z * B.y - B.x * z * R.y)
                          -------------------------------------------------------------------------------
                  (R.x * G.y * B.z - G.x * R.y * B.z - R.x * B.y * G.z + B.x * R.y * G.z + G.x * B.y * R.z - B.x * G.y * R.z)
            */
            double retVal = (m_Gamut.R.x * y * m_Gamut.B.z - x * m_Gamut.R.y * m_Gamut.B.z - m_Gamut.R.x * m_Gamut.B.y * z + m_Gamut.B.x * m_Gamut.R.y * z + x * m_Gamut.B.y * m_Gamut.R.z - m_Gamut.B.x * y * m_Gamut.R.z)
                /
                (m_Gamut.R.x * m_Gamut.G.y * m_Gamut.B.z - m_Gamut.G.x * m_Gamut.R.y * m_Gamut.B.z - m_Gamut.R.x * m_Gamut.B.y * m_Gamut.G.z + m_Gamut.B.x * m_Gamut.R.y * m_Gamut.G.z + m_Gamut.G.x * m_Gamut.B.y * m_Gamut.R.z - m_Gamut.B.x * m_Gamut.G.y * m_Gamut.R.z);
            return Between0and1(retVal);
        }

        /// <summary>
        /// Blue weight by the same rule; before clamping the three weights add up to 1, because
        /// every primary and the point itself satisfy x + y + z = 1, but clamping can break that
        /// sum.
        /// </summary>
        public double XYZTOB(double x, double y, double z)
        {
            /*
                     (R.x * G.y * z - R.x * G.z * y - G.x * R.y * z + G.x * R.z * y - R.z * G.y * x + G.z * R.y * x)
             B =    -------------------------------------------------------------------------------
                  (R.x * G.y * B.z - G.x * R.y * B.z - R.x * B.y * G.z + B.x * R.y * G.z + G.x * B.y * R.z - B.x * G.y * R.z)
            */
            double retVal = (m_Gamut.R.x * m_Gamut.G.y * z - m_Gamut.G.x * m_Gamut.R.y * z - m_Gamut.R.x * y * m_Gamut.G.z + x * m_Gamut.R.y * m_Gamut.G.z + m_Gamut.G.x * y * m_Gamut.R.z - x * m_Gamut.G.y * m_Gamut.R.z)
                / (m_Gamut.R.x * m_Gamut.G.y * m_Gamut.B.z - m_Gamut.G.x * m_Gamut.R.y * m_Gamut.B.z - m_Gamut.R.x * m_Gamut.B.y * m_Gamut.G.z + m_Gamut.B.x * m_Gamut.R.y * m_Gamut.G.z + m_Gamut.G.x * m_Gamut.B.y * m_Gamut.R.z - m_Gamut.B.x * m_Gamut.G.y * m_Gamut.R.z);
            return Between0and1(retVal);
        }

        //***************************************************************************************************************
        // Marks a point that falls within the filled area
        //***************************************************************************************************************
        private void PaintTargetAt(int x, int y)
        {
            // Draws two rings, 4 and 10 pixels across, centered on a pixel position onto the image
            // the PictureBox already shows, and only when that pixel holds COLORFILLED; x and y
            // are pixel indexes that must lie inside the matrix, and Draw must have set
            // Canvas.Image.
            Graphics graphicsObj;

            graphicsObj = Graphics.FromImage(this.Canvas.Image);
            if (this.m_GamutFillMatrix[x, y] == COLORFILLED) {
                graphicsObj.DrawEllipse(Pens.Black, x - 2, y - 2, 4, 4); //Small
                graphicsObj.DrawEllipse(Pens.Black, x - 5, y - 5, 10, 10); //Large
                return;
            }
        }

        /// <summary>
        /// Draws the same two rings at a chromaticity point, Red as x and Green as y, onto
        /// CanvasBitmap with no check against the matrix, so the rings appear even outside the
        /// filled areas.
        /// </summary>
        public void Paint_CIETargetAt(dColor xyz)
        {
            // Example: on a 400 by 450 canvas the constructor's point 0.4, 0.4 lands at pixel 200,
            // 250.
            int pixelX = xToPixel(xyz.Red, CanvasBitmap);
            int pixelY = yToPixel(xyz.Green, CanvasBitmap);

            Graphics graphicsObj = Graphics.FromImage(CanvasBitmap);
            // Any exception from drawing is caught and dropped, so a failed draw leaves the chart
            // without rings and Draw still goes on to show the bitmap.
            try {
                graphicsObj.DrawEllipse(Pens.Black, pixelX - 2, pixelY - 2, 4, 4); //Small
                graphicsObj.DrawEllipse(Pens.Black, pixelX - 5, pixelY - 5, 10, 10); //Large
            } catch {
            } 
        }

        //***************************************************************************************************************
        // Utility for Data Conversion and Matrix maintenance
        //***************************************************************************************************************

        // Swaps two values in place
        public static void swap(ref int A, ref int B)
        {
            int r = A;
            A = B;
            B = r;
        }

        //Converts the given x dimension value to pixel values
        public static int xToPixel(double x, Bitmap CanvasBitmap)
        {
            // Scales 0 to kMaxX onto 0 to Width and truncates toward zero; x = kMaxX gives Width
            // itself, one past the last pixel column.
            return (Int32)((x * CanvasBitmap.Width) / kMaxX);
        }

        //Converts the given y dimension value to pixel values
        public static int yToPixel(double y, Bitmap CanvasBitmap)
        {
            // Flips the axis so y = 0 lands on row Height, one below the last row, and y = kMaxY
            // on row 0.
            return (Int32)(CanvasBitmap.Height - (y * CanvasBitmap.Height) / kMaxY);
        }

        public static double PixelToX(int pix, Bitmap CanvasBitmap)
        {
            return PixelToX((double)pix, CanvasBitmap);
        }

        /// <summary>
        /// Inverse of xToPixel without the truncation, giving the x value at which a pixel column
        /// starts.
        /// </summary>
        public static double PixelToX(double pix, Bitmap CanvasBitmap)
        {
            return (kMaxX * pix / CanvasBitmap.Width);
        }

        public static double PixelToY(int pix, Bitmap CanvasBitmap)
        {
            return PixelToY((double)pix, CanvasBitmap);
        }

        /// <summary>
        /// Counts from the top of the canvas and is not flipped like yToPixel; callers turn it into
        /// a plot y with kMaxY - PixelToY, as XYZ_to_RGB does.
        /// </summary>
        public static double PixelToY(double pix, Bitmap CanvasBitmap)
        {
            return (kMaxY * pix / CanvasBitmap.Height);
        }
    }
}
