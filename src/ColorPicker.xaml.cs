/*
 * A color picker made of a hue wheel and an inner triangle, plus a multi-binding converter that
 * turns a range value into degrees. The wheel's mouse handlers turn the pointer position into a
 * hue angle, store it in ColorWheelSlider.Value and sample the wheel image's pixel at that angle.
 * The triangle's handlers turn a point into an RGB color using the slider's hue. RGBtoHSL goes the
 * other way: it computes hue, saturation and lightness from 0–255 channels, moves the slider to
 * the hue and returns a point in TriangleGrid. Hue is kept in degrees in the slider and read by
 * most of the conversions; saturation and lightness run from 0 to 1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace LiveDash_UI
{
    /// <summary>
    /// Expects three boxed doubles in the order value, minimum, maximum and returns the value's
    /// position in that range as degrees. An input that is not a boxed double makes the unboxing
    /// cast throw.
    /// </summary>
    public class ValueAngleConverter : System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// 計算
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maximum">最大值</param>
        /// <param name="minimum">最小值</param>
        /// <returns></returns>
        private double GetAngle(double value, double maximum, double minimum)
        {
            // Example: value 50 with minimum 0 and maximum 200 gives 0.25 of a turn, which is 90
            // degrees. Equal minimum and maximum divide by zero in double arithmetic and give NaN
            // or infinity rather than an exception.
            double angle = ((value - minimum) / (maximum - minimum)) * 360;
            // A value at the maximum returns 359.999 instead of 360, keeping it just short of a
            // full turn, which would be the same angle as 0.
            if (angle == 360) { angle = 359.999; }
            return angle;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double value = (double)values[0];
            double minimum = (double)values[1];
            double maximum = (double)values[2];
            return GetAngle(value, maximum, minimum);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The conversion is one-way; converting back always throws.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A plain RGB holder. Every channel starts at 0, so a new instance is black.
    /// </summary>
    public class ColorElements
    {
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }



    public partial class ColorPicker : UserControl
    {
        private const double INNER_BUTTON_RADIUS = 3;
        /// <summary>
        /// 色票圆环的颜色
        /// </summary>
        private ColorElements wheelColor = new ColorElements();

        /// <summary>
        /// 三角形内的颜色
        /// </summary>
        private ColorElements triangleColor = new ColorElements();


        public ColorPicker()
        {
            InitializeComponent();
        }



        /// <summary>
        /// 分析三個顏色值的火素
        /// </summary>
        /// <param name="dbColorR">R</param>
        /// <param name="dbColorG">G</param>
        /// <param name="dbColorB">B</param>
        /// <returns></returns>
        int analyzeConditions(double dbColorR, double dbColorG, double dbColorB)
        {
            // Returns the case the hue formulas use. It returns 0 when all channels are equal;
            // only then do the max and min tags match, because each tag names the first channel
            // holding that value. It returns 1 or 2 when red is largest, with green at least blue
            // or below it; 3 when green is largest; and 4 when blue is largest. Ties for the
            // largest resolve in R, G, B order, so (1, 1, 0) counts as red.
            if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals(getMinColor(dbColorR, dbColorG, dbColorB)))
            {
                return 0;
            }
            if (((getMaxColor(dbColorR, dbColorG, dbColorB)).Equals("R")) && (dbColorG >= dbColorB))
            {
                return 1;
            }
            if (((getMaxColor(dbColorR, dbColorG, dbColorB)).Equals("R")) && (dbColorG < dbColorB))
            {
                return 2;
            }
            if (((getMaxColor(dbColorR, dbColorG, dbColorB)).Equals("G")))
            {
                return 3;
            }
            if (((getMaxColor(dbColorR, dbColorG, dbColorB)).Equals("B")))
            {
                return 4;
            }
            return -1;
        }

        /// <summary>
        /// 獲取最小顏色數值元素的標記
        /// </summary>
        /// <param name="dbColorR">R</param>
        /// <param name="dbColorG">G</param>
        /// <param name="dbColorB">B</param>
        /// <returns></returns>
        private string getMinColor(double dbColorR, double dbColorG, double dbColorB)
        {
            // Finds the smallest value, then names the first channel equal to it, so ties go to R
            // before G before B. The empty tag is returned only if none of the three equality
            // tests matches.
            double[] arrayInput = { dbColorR, dbColorG, dbColorB };
            double minColor = arrayInput[0];
            for (int i = 0x00; i < arrayInput.Length; i++)
            {
                if (minColor > arrayInput[i])
                {
                    minColor = arrayInput[i];
                }
            }
            if (minColor == arrayInput[0x00])
            {
                return "R";
            }
            if (minColor == arrayInput[0x01])
            {
                return "G";
            }
            if (minColor == arrayInput[0x02])
            {
                return "B";
            }
            return "";
        }

        /// <summary>
        ///  獲取最小顏色數值
        /// </summary>
        /// <param name="dbColorR">R</param>
        /// <param name="dbColorG">G</param>
        /// <param name="dbColorB">B</param>
        /// <returns></returns>
        private double getMinColorValue(double dbColorR, double dbColorG, double dbColorB)
        {
            // Same scan as getMinColor, but returns the value instead of the channel name.
            double[] arrayInput = { dbColorR, dbColorG, dbColorB };
            double minColor = arrayInput[0];
            for (int i = 0x00; i < arrayInput.Length; i++)
            {
                if (minColor > arrayInput[i])
                {
                    minColor = arrayInput[i];
                }
            }
            return minColor;
        }

        /// <summary>
        /// 獲取最大顏色數值元素的標記
        /// </summary>
        /// <param name="dbColorR">R</param>
        /// <param name="dbColorG">G</param>
        /// <param name="dbColorB">B</param>
        /// <returns></returns>
        private string getMaxColor(double dbColorR, double dbColorG, double dbColorB)
        {
            // Mirror of getMinColor for the largest value, with the same R-before-G-before-B tie
            // order.
            double[] arrayInput = { dbColorR, dbColorG, dbColorB };
            double maxColor = arrayInput[0];
            for (int i = 0x00; i < arrayInput.Length; i++)
            {
                if (maxColor < arrayInput[i])
                {
                    maxColor = arrayInput[i];
                }
            }
            if (maxColor == arrayInput[0x00])
            {
                return "R";
            }
            if (maxColor == arrayInput[0x01])
            {
                return "G";
            }
            if (maxColor == arrayInput[0x02])
            {
                return "B";
            }
            return "";
        }

        /// <summary>
        /// 獲取最大顏色數值
        /// </summary>
        /// <param name="dbColorR">R</param>
        /// <param name="dbColorG">G</param>
        /// <param name="dbColorB">B</param>
        /// <returns></returns>
        private double getMaxColorValue(double dbColorR, double dbColorG, double dbColorB)
        {
            double[] arrayInput = { dbColorR, dbColorG, dbColorB };
            double maxColor = arrayInput[0];
            for (int i = 0x00; i < arrayInput.Length; i++)
            {
                if (maxColor < arrayInput[i])
                {
                    maxColor = arrayInput[i];
                }
            }
            return maxColor;
        }

        /// <summary>
        /// 將RGB（0-255之間）轉換為相應的值H，S，L
        /// H被奪回在0 °和360°度的色調
        /// S是在0％到100％的飽和度
        /// L是亮度，在0％（黑色）至100％（白色）
        /// </summary>
        /// <param name="dbColorR">R（0-255）</param>
        /// <param name="dbColorG">G（0-255）</param>
        /// <param name="dbColorB">B（0-255）</param>
        public Point RGBtoHSL(double dbColorR, double dbColorG, double dbColorB)
        {
            // Channels are scaled from 0–255 to 0–1 before any formula. Hue comes out in degrees;
            // lightness and saturation come out in 0–1. Example: (255, 128, 0) becomes (1, 0.502,
            // 0).
            dbColorR = dbColorR / 255;
            dbColorG = dbColorG / 255;
            dbColorB = dbColorB / 255;

            double dbH = 0;
            // Each case applies 60 × channel difference / (max − min), offset by the sector start
            // (0, 360, 120 or 240); the inner branch picks which channel is the minimum. For (1,
            // 0.502, 0), case 1 gives 60 × 0.502 / 1 ≈ 30.1 degrees.
            int iCondition = analyzeConditions(dbColorR, dbColorG, dbColorB);
            if (iCondition == 0x00)
            {
                dbH = 0;
            }
            else if (iCondition == 0x01)
            {
                if ((dbColorG - dbColorB) == 0)
                {
                    dbH = 0;
                }
                else
                {
                    dbH = (60 * ((dbColorG - dbColorB) / (dbColorR - dbColorB))) + 0;
                }
            }
            else if (iCondition == 0x02)
            {
                if ((dbColorG - dbColorB) == 0)
                {
                    dbH = 360;
                }
                else
                {
                    // Here green is below blue, so the numerator is negative and the +360 offset
                    // keeps the hue between 300 and 360.
                    dbH = (60 * ((dbColorG - dbColorB) / (dbColorR - dbColorG))) + 360;
                }
            }
            else if (iCondition == 0x03)
            {
                // With green largest, red equal to blue gives exactly 120; otherwise the smaller
                // of red and blue is the minimum. Example: (0.5, 1, 0) takes the red > blue
                // branch, giving 60 × (0 − 0.5) / 1 + 120 = 90.
                if ((dbColorB - dbColorR) == 0)
                {
                    dbH = 120;
                }
                else if (dbColorR > dbColorB)
                {
                    dbH = (60 * ((dbColorB - dbColorR) / (dbColorG - dbColorB))) + 120;
                }
                else if (dbColorR < dbColorB)
                {
                    dbH = (60 * ((dbColorB - dbColorR) / (dbColorG - dbColorR))) + 120;
                }
            }
            else if (iCondition == 0x04)
            {
                // With blue largest, for (0.2, 0, 1) red exceeds green, so H = 60 × 0.2 / 1 + 240
                // = 252.
                if ((dbColorR - dbColorG) == 0)
                {
                    dbH = 240;
                }
                else if (dbColorR > dbColorG)
                {
                    dbH = (60 * ((dbColorR - dbColorG) / (dbColorB - dbColorG))) + 240;
                }
                else if (dbColorR < dbColorG)
                {
                    dbH = (60 * ((dbColorR - dbColorG) / (dbColorB - dbColorR))) + 240;
                }
            }

            // Lightness is the mean of the largest and smallest channels, chosen by their tags.
            // When every channel is equal, both tags are R and the inner else uses that single
            // value. For (1, 0.502, 0), L = 0.5 × (1 + 0) = 0.5.
            double dbL = 0;
            if (getMinColor(dbColorR, dbColorG, dbColorB).Equals("R"))
            {
                if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("G"))
                {
                    dbL = 0.5 * (dbColorG + dbColorR);
                }
                else if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("B"))
                {
                    dbL = 0.5 * (dbColorB + dbColorR);
                }
                else
                {
                    dbL = 0.5 * (dbColorR + dbColorR);
                }
            }
            else if (getMinColor(dbColorR, dbColorG, dbColorB).Equals("G"))
            {
                if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("R"))
                {
                    dbL = 0.5 * (dbColorR + dbColorG);
                }
                else if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("B"))
                {
                    dbL = 0.5 * (dbColorB + dbColorG);
                }
                else
                {
                    dbL = 0.5 * (dbColorG + dbColorG);
                }
            }
            else if (getMinColor(dbColorR, dbColorG, dbColorB).Equals("B"))
            {
                if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("R"))
                {
                    dbL = 0.5 * (dbColorR + dbColorB);
                }
                else if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("G"))
                {
                    dbL = 0.5 * (dbColorG + dbColorB);
                }
                else
                {
                    dbL = 0.5 * (dbColorB + dbColorB);
                }
            }
            else
            {
                // Reached only when getMinColor returns its empty tag.
                dbL = 0;
            }


            double dbS = 0;
            // Saturation is 0 for black and for any gray. Otherwise max − min is divided by 2L up
            // to L = 0.5 and by 2 − 2L above it. For L = 0.5 with a range of 1, S = 1. For (1,
            // 0.8, 0.8), L = 0.9 and S = 0.2 / 0.2 = 1.
            if ((dbL == 0) || (getMaxColor(dbColorR, dbColorG, dbColorB).Equals(getMinColor(dbColorR, dbColorG, dbColorB))))
            {
                dbS = 0;
            }
            else if ((dbL > 0) && (dbL <= 0.5))
            {
                dbS = (getMaxColorValue(dbColorR, dbColorG, dbColorB) - getMinColorValue(dbColorR, dbColorG, dbColorB)) / (2 * dbL);
            }
            else if (dbL > 0.5)
            {
                dbS = (getMaxColorValue(dbColorR, dbColorG, dbColorB) - getMinColorValue(dbColorR, dbColorG, dbColorB)) / (2 - (2 * dbL));
            }
            else
            {
                dbS = 0;
            }

            // Pure white (every channel 1) leaves the slider where it is and only resamples the
            // wheel at the current angle. Every other color, grays included, first moves the
            // slider to the computed hue. The degrees are converted to radians for the sampler.
            if (!((dbColorR == dbColorG) && (dbColorR == dbColorB) && (dbColorR == 1)))
            {
                ColorWheelSlider.Value = dbH;

                //接著選取相應H的像素顏色
                GetWheelColorElements(dbH * Math.PI / 180);
            }
            else
            {
                //對於另一個不包括計算標記
                GetWheelColorElements(ColorWheelSlider.Value * Math.PI / 180);
            }

            Point resultPoint = new Point();
            // The triangle point is a linear function of L and S, rounded to one decimal and then
            // clamped into the grid. For L = 0.5 and S = 1: (−5.913 + 93.989 + 97.087) / 2.275 ≈
            // 81.4.
            resultPoint.Y = Math.Round(((-5.913 + 187.978 * dbL) + (97.087 * dbS)) / 2.275, 1, MidpointRounding.AwayFromZero);
            // Pure white is forced to the grid's full height here and to its full width below,
            // whatever the formula gives.
            if ((resultPoint.Y > TriangleGrid.Height) || ((dbColorR == dbColorG) && (dbColorR == dbColorB) && (dbColorR == 1)))
            {
                resultPoint.Y = TriangleGrid.Height;
            }
            else if (resultPoint.Y < 0)
            {
                resultPoint.Y = 0;
            }

            // X depends on the already clamped Y, so Y must be computed first. With L = 0.5 and Y
            // = 81.4, 47 + 93.989 − 140.985 rounds to 0.
            resultPoint.X = Math.Round(47 + 187.978 * dbL - 1.732 * resultPoint.Y, 0, MidpointRounding.AwayFromZero);
            if ((resultPoint.X > TriangleGrid.Width) || ((dbColorR == dbColorG) && (dbColorR == dbColorB) && (dbColorR == 1)))
            {
                resultPoint.X = TriangleGrid.Width;
            }
            else if (resultPoint.X < 0)
            {
                resultPoint.X = 0;
            }
            return resultPoint;
        }

        public void RGBtoHSL(double dbColorR, double dbColorG, double dbColorB, ref double dbH, ref double dbS, ref double dbL)
        {
            // Uses the same hue, lightness and saturation steps as the overload above, but returns
            // results through the ref parameters and leaves the slider and wheel alone. CircleRGB
            // is painted from the unscaled input, so this must happen before the division by 255.
            // Convert.ToInt32 rounds ties to even, and Convert.ToByte throws for results outside
            // 0–255.
            CircleRGB.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, Convert.ToByte(Convert.ToInt32(dbColorR)), Convert.ToByte(Convert.ToInt32(dbColorG)), Convert.ToByte(Convert.ToInt32(dbColorB))));
            dbColorR = dbColorR / 255;
            dbColorG = dbColorG / 255;
            dbColorB = dbColorB / 255;

            double dbH_tmp = 0;
            int iCondition = analyzeConditions(dbColorR, dbColorG, dbColorB);
            if (iCondition == 0x00)
            {
                dbH_tmp = 0;
            }
            else if (iCondition == 0x01)
            {
                if ((dbColorG - dbColorB) == 0)
                {
                    dbH_tmp = 0;
                }
                else
                {
                    dbH_tmp = (60 * ((dbColorG - dbColorB) / (dbColorR - dbColorB))) + 0;
                }
            }
            else if (iCondition == 0x02)
            {
                if ((dbColorG - dbColorB) == 0)
                {
                    dbH_tmp = 360;
                }
                else
                {
                    dbH_tmp = (60 * ((dbColorG - dbColorB) / (dbColorR - dbColorG))) + 360;
                }
            }
            else if (iCondition == 0x03)
            {
                if ((dbColorB - dbColorR) == 0)
                {
                    dbH_tmp = 120;
                }
                else if (dbColorR > dbColorB)
                {
                    dbH_tmp = (60 * ((dbColorB - dbColorR) / (dbColorG - dbColorB))) + 120;
                }
                else if (dbColorR < dbColorB)
                {
                    dbH_tmp = (60 * ((dbColorB - dbColorR) / (dbColorG - dbColorR))) + 120;
                }
            }
            else if (iCondition == 0x04)
            {
                if ((dbColorR - dbColorG) == 0)
                {
                    dbH_tmp = 240;
                }
                else if (dbColorR > dbColorG)
                {
                    dbH_tmp = (60 * ((dbColorR - dbColorG) / (dbColorB - dbColorG))) + 240;
                }
                else if (dbColorR < dbColorG)
                {
                    dbH_tmp = (60 * ((dbColorR - dbColorG) / (dbColorB - dbColorR))) + 240;
                }
            }
            // Each ref output is written as soon as its part is computed.
            dbH = dbH_tmp;
            double dbL_tmp = 0;
            if (getMinColor(dbColorR, dbColorG, dbColorB).Equals("R"))
            {
                if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("G"))
                {
                    dbL_tmp = 0.5 * (dbColorG + dbColorR);
                }
                else if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("B"))
                {
                    dbL_tmp = 0.5 * (dbColorB + dbColorR);
                }
                else
                {
                    dbL_tmp = 0.5 * (dbColorR + dbColorR);
                }
            }
            else if (getMinColor(dbColorR, dbColorG, dbColorB).Equals("G"))
            {
                if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("R"))
                {
                    dbL_tmp = 0.5 * (dbColorR + dbColorG);
                }
                else if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("B"))
                {
                    dbL_tmp = 0.5 * (dbColorB + dbColorG);
                }
                else
                {
                    dbL_tmp = 0.5 * (dbColorG + dbColorG);
                }
            }
            else if (getMinColor(dbColorR, dbColorG, dbColorB).Equals("B"))
            {
                if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("R"))
                {
                    dbL_tmp = 0.5 * (dbColorR + dbColorB);
                }
                else if (getMaxColor(dbColorR, dbColorG, dbColorB).Equals("G"))
                {
                    dbL_tmp = 0.5 * (dbColorG + dbColorB);
                }
                else
                {
                    dbL_tmp = 0.5 * (dbColorB + dbColorB);
                }
            }
            else
            {
                dbL_tmp = 0;
            }
            dbL = dbL_tmp;
            double dbS_tmp = 0;
            if ((dbL_tmp == 0) || (getMaxColor(dbColorR, dbColorG, dbColorB).Equals(getMinColor(dbColorR, dbColorG, dbColorB))))
            {
                dbS_tmp = 0;
            }
            else if ((dbL_tmp > 0) && (dbL_tmp <= 0.5))
            {
                dbS_tmp = (getMaxColorValue(dbColorR, dbColorG, dbColorB) - getMinColorValue(dbColorR, dbColorG, dbColorB)) / (2 * dbL_tmp);
            }
            else if (dbL_tmp > 0.5)
            {
                dbS_tmp = (getMaxColorValue(dbColorR, dbColorG, dbColorB) - getMinColorValue(dbColorR, dbColorG, dbColorB)) / (2 - (2 * dbL_tmp));
            }
            else
            {
                dbS_tmp = 0;
            }
            dbS = dbS_tmp;
        }

        private double transform_t_C(double t_C)
        {
            // Wraps a hue fraction back into 0–1 with a single ±1 shift. That is enough for the
            // inputs passed here, a fraction in 0–1 plus or minus one third. Example: 0.0833 −
            // 0.3333 = −0.25 becomes 0.75.
            if (t_C < 0)
            {
                return t_C + 1;
            }
            else if (t_C > 1)
            {
                return t_C - 1;
            }
            else
            {
                return t_C;
            }
        }

        private double transform_t_C_to_Color_C(double p, double q, double t_C)
        {
            // The channel curve rises from p to q over 0–1/6, holds q up to 1/2, falls back to p
            // by 2/3 and stays at p after that. Example: p = 0, q = 1 and t = 1/12 give 0.5.
            if (t_C < (1.0 / 6.0))
            {
                return p + (q - p) * 6 * t_C;
            }
            else if ((1.0 / 6.0) <= t_C && t_C < 0.5)
            {
                return q;
            }
            else if (0.5 <= t_C && t_C < (2.0 / 3.0))
            {
                return p + (q - p) * 6 * ((2.0 / 3.0) - t_C);
            }
            else
            {
                return p;
            }
        }

        /// <summary>
        /// 將飽和度設置為HSL空間
        /// 通知飽和度在0至100％範圍內
        /// 本類將被更新為RGB色彩緩衝區轉換
        /// </summary>
        public ColorElements HSLtoRGB(Point oCenter)
        {
            // Hue comes from ColorWheelSlider.Value. Saturation and lightness are derived from the
            // point's position, using TriangleGrid's width and height and the constant 75.
            ColorElements argbColorTemp = new ColorElements();

            //oCenter: the pointer in the triangle, in TriangleGrid's coordinates

            //計算紅色輪角度比例色彩空間基準
            double aH = ((ColorWheelSlider.Value % 360) / 360);

            // Red, green and blue sample the curve at hue + 1/3, hue and hue − 1/3, each wrapped
            // into 0–1.
            double t_R = transform_t_C(aH + (1.0 / 3.0));
            double t_G = transform_t_C(aH);
            double t_B = transform_t_C(aH - (1.0 / 3.0));



            //計算內環
            //距離比例外環內頂角
            double innerScale3 = ((TriangleGrid.Height / 2) * oCenter.X + (75 * oCenter.Y) - (TriangleGrid.Height * 75)) / (-((Math.Pow(TriangleGrid.Height / 2, 2)) + (Math.Pow(75, 2))));
            //距三角形底邊比例外環內頂角
            double innerScale1 = ((TriangleGrid.Width / 2) * oCenter.Y - TriangleGrid.Height * oCenter.X + TriangleGrid.Width / 2 * TriangleGrid.Height) / ((Math.Pow(TriangleGrid.Height, 2)) + (Math.Pow(TriangleGrid.Width / 2, 2)));

            // ss and ll serve as saturation and lightness in the same steps the other two HSLtoRGB
            // overloads use.
            double ss = (75 - oCenter.X - (TriangleGrid.Height / 2) * innerScale3) / 75;
            double ll = (oCenter.Y - (TriangleGrid.Width / 2) * innerScale1) / TriangleGrid.Height;
            double cc = 0;
            // cc and ff are the curve's upper and lower bounds. Below lightness 0.5, cc = L(1 +
            // S); otherwise cc = L + S − LS. Then ff = 2L − cc.
            if (ll < 0.50)
            {
                cc = ll * (1 + ss);
            }
            else
            {
                cc = ll + ss - ll * ss;
            }

            double ff = 2 * ll - cc;

            double tR = ss;
            double tG = ll;

            // Zero saturation gives a gray with every channel equal to lightness × 255.
            // Convert.ToByte rounds to the nearest value, with ties going to even.
            if (tR == 0)
            {
                argbColorTemp.R = Convert.ToByte((tG) * 255);
                argbColorTemp.G = Convert.ToByte((tG) * 255);
                argbColorTemp.B = Convert.ToByte((tG) * 255);
            }
            else
            {
                // Convert.ToByte throws OverflowException when a scaled value falls outside 0–255.
                // The calling mouse handlers catch it, so triangleColor keeps its previous value.
                argbColorTemp.R = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_R) * 255);
                argbColorTemp.G = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_G) * 255);
                argbColorTemp.B = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_B) * 255);
            }

            return argbColorTemp;
        }

        public ColorElements HSLtoRGB(double dS, double dL)
        {
            // Same conversion, but saturation and lightness are passed in directly while hue is
            // still read from the slider. It has no effect on the UI.
            ColorElements argbColorTemp = new ColorElements();

            //計算紅色輪角度比例色彩空間基準
            double aH = ((ColorWheelSlider.Value % 360) / 360);

            double t_R = transform_t_C(aH + (1.0 / 3.0));
            double t_G = transform_t_C(aH);
            double t_B = transform_t_C(aH - (1.0 / 3.0));

            double dS_tmp = dS;
            double dL_tmp = dL;
            double cc = 0;
            if (dL_tmp < 0.50)
            {
                cc = dL_tmp * (1 + dS_tmp);
            }
            else
            {
                cc = dL_tmp + dS_tmp - dL_tmp * dS_tmp;
            }

            double ff = 2 * dL_tmp - cc;

            double tR = dS_tmp;
            double tG = dL_tmp;

            if (tR == 0)
            {
                argbColorTemp.R = Convert.ToByte((tG) * 255);
                argbColorTemp.G = Convert.ToByte((tG) * 255);
                argbColorTemp.B = Convert.ToByte((tG) * 255);
            }
            else
            {
                argbColorTemp.R = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_R) * 255);
                argbColorTemp.G = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_G) * 255);
                argbColorTemp.B = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_B) * 255);
            }

            return argbColorTemp;




        }

        /// <summary>
        /// 將飽和度設置為HSL空間
        /// 第一個參數是介於0到360的Hue值
        /// 第二個參數是介於0到100％的飽和度值
        /// 第三個參數是0％到100範圍內的亮度值％
        /// 由于錯綜複雜，RGB緩衝不會轉換
        /// 避免計算溢出將被忽略
        /// 該方法沒有重複使用HSLtoRGB（）方法;
        /// 反而，代碼是在處理浪費效率或精度損失
        /// 計算精度的考慮
        /// </summary>
        /// <param name="dH">色調</param>
        /// <param name="dS">飽和</param>
        /// <param name="dL">亮度</param>
        public ColorElements HSLtoRGB(double dH, double dS, double dL)
        {
            // Hue is given in degrees, and saturation and lightness in 0–1. Example: H = 30, S =
            // 1, L = 0.5 give cc = 1 and ff = 0. Red samples 0.4167 on the plateau (255), green
            // samples 0.0833 on the rising ramp (about 128), and blue wraps to 0.75 and gets 0.
            // That is roughly the (255, 128, 0) traced through RGBtoHSL.
            ColorElements argbColorTemp = new ColorElements();
            //計算紅色輪角度比例色彩空間基準
            double a_H = ((dH % 360) / 360);

            double t_R = transform_t_C(a_H + (1.0 / 3.0));
            double t_G = transform_t_C(a_H);
            double t_B = transform_t_C(a_H - (1.0 / 3.0));

            double oS = dS;
            double oL = dL;
            double cc = 0;
            if (oL < 0.50)
            {
                cc = oL * (1 + oS);
            }
            else
            {
                cc = oL + oS - oL * oS;
            }

            double ff = 2 * oL - cc;

            if (oS == 0)
            {
                argbColorTemp.R = Convert.ToByte(oL * 255);
                argbColorTemp.G = Convert.ToByte(oL * 255);
                argbColorTemp.B = Convert.ToByte(oL * 255);
            }
            else
            {
                argbColorTemp.R = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_R) * 255);
                argbColorTemp.G = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_G) * 255);
                argbColorTemp.B = Convert.ToByte(transform_t_C_to_Color_C(ff, cc, t_B) * 255);
            }


            //转化RGB
            CircleRGB.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, argbColorTemp.R, argbColorTemp.G, argbColorTemp.B));

            // CircleRGB has already been painted with the result; the other two HSLtoRGB overloads
            // leave it alone.
            return argbColorTemp;
        }

        /// <summary>
        /// 兴趣色轮的像素颜色
        /// 在该循环点的选择信息
        /// 该方法将触发色轮旋转
        /// </summary>
        /// <param name="angle">角度</param>
        public ColorElements GetWheelColorElements(double angle)
        {
            // The angle is in radians, measured clockwise from the top of the wheel image. Any
            // failure, such as the slider template not yet applied or a BgImg source that is not a
            // bitmap, is swallowed, and the returned color stays black.
            ColorElements argbColor = new ColorElements();
            try
            {
                //得到IM色票
                System.Windows.Media.Imaging.BitmapSource bmpcCheckColor = (ColorWheelSlider.Template.FindName("BgImg", ColorWheelSlider) as Image).Source as System.Windows.Media.Imaging.BitmapSource;

                //根据角度值计算相应的颜色的像素范围。
                int fixCenterX = (int)((bmpcCheckColor.PixelWidth) * 0.5 * (1 + Math.Sin(angle) * 0.75));
                // The sample point lies at 0.75 of the radius from the image centre: x uses sin
                // and y uses −cos. For a 200 × 200 image, angle 0 gives (100, 25) and π/2 gives
                // (175, 100).
                int fixCenterY = (int)((bmpcCheckColor.PixelHeight) * 0.5 * (1 - Math.Cos(angle) * 0.75));

                //获取相应的颜色
                System.Windows.Media.Imaging.CroppedBitmap croppedBitmap = new System.Windows.Media.Imaging.CroppedBitmap(
                                bmpcCheckColor,
                                new Int32Rect(fixCenterX, fixCenterY, 1, 1));
                byte[] argbColorValue = new byte[4];
                // One pixel is copied with a 4-byte stride. Bytes 2, 1 and 0 are read as red,
                // green and blue, which matches a 32-bit blue-green-red-alpha pixel order.
                croppedBitmap.CopyPixels(argbColorValue, 4, 0);

                argbColor.R = argbColorValue[2];
                argbColor.G = argbColorValue[1];
                argbColor.B = argbColorValue[0];
            }
            catch (Exception)
            {
            }

            return argbColor;
        }

        /// <summary>
        /// 颜色色盘点击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">消息入口</param>
        private void ColorWheelBg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The click becomes a hue angle around (91.5, 91.5) of the clicked ellipse, measured
            // clockwise from straight up. A negative result from atan2 is shifted by 2π, so the
            // angle runs from 0 to 2π.
            try
            {
                Ellipse selectEllipse = sender as Ellipse;
                Point currentPosition = e.GetPosition(selectEllipse);
                //得到的鼠标单击的位置，相应的角度位置与色轮，计算标志色轮相应的颜色
                //定位获取角度值
                double angle = Math.Atan2(currentPosition.X - 91.5, -(currentPosition.Y - 91.5));
                if (angle < 0)
                {
                    angle += 2 * Math.PI;
                }
                // The slider holds whole degrees, and a value that rounds to 360 folds to 0.
                // Example: a click at (183, 91.5) gives π/2, so the slider becomes 90.
                ColorWheelSlider.Value = Math.Round((angle * 180) / Math.PI, 0) % 360;

                //获得拾条像素元素相应的颜色，并保存。
                wheelColor = GetWheelColorElements(angle);
            }
            catch (Exception)
            {
            }

        }


        //拖动颜色色盘
        private void ColorWheelBg_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A move counts only while the left button is down and the thumb button from the
                // slider's template holds mouse capture. If that template part is missing, the
                // null access is caught and the move is ignored.
                Button SliderThumbBtn = ColorWheelSlider.Template.FindName("ThumbBtn", ColorWheelSlider) as Button;
                if (e.LeftButton == MouseButtonState.Pressed && SliderThumbBtn.IsMouseCaptured)
                {
                    Canvas selectCanvas = sender as Canvas;
                    Point currentPosition = e.GetPosition(selectCanvas);
                    //得到的鼠标单击的位置，相应的角度位置与色轮，计算标志色轮相应的颜色
                    //定位获取角度值
                    double angle = Math.Atan2(currentPosition.X - 91, -(currentPosition.Y - 91));
                    // Same angle calculation as the click handler, with the centre at (91, 91) of
                    // the canvas.
                    if (angle < 0)
                    {
                        angle += 2 * Math.PI;
                    }
                    ColorWheelSlider.Value = Math.Round((angle * 180) / Math.PI, 0) % 360;

                    //获得拾条像素元素相应的颜色，并保存。
                    wheelColor = GetWheelColorElements(angle);
                }
            }
            catch (Exception)
            {
            }
        }

        private double HSLtoRGB_Help01(double input)
        {
            // Same single ±1 wrap as transform_t_C.
            if (input < 0)
            {
                return input + 1;
            }
            else if (input > 1)
            {
                return input - 1;
            }
            else
            {
                return input;
            }
        }

        private double HSLtoRGB_Help02(double input, double p, double q)
        {
            // Same curve as transform_t_C_to_Color_C, with the arguments in the order input, p, q.
            if (input < (1.0 / 6.0))
            {
                return p + (q - p) * 6 * input;
            }
            else if ((1.0 / 6.0) <= input && input < 0.5)
            {
                return q;
            }
            else if (0.5 <= input && input < (2.0 / 3.0))
            {
                return p + (q - p) * 6 * ((2.0 / 3.0) - input);
            }
            else
            {
                return p;
            }
        }

        private void InnerSelect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The point is taken relative to the grid that raised the event and becomes
                // triangleColor. Any exception leaves the previous color.
                Grid selectGrid = sender as Grid;
                Point currentPosition = e.GetPosition(selectGrid);

                //根据HSL计算Triangle内的颜色
                triangleColor = HSLtoRGB(currentPosition);


            }
            catch (Exception)
            {
            }
        }

        private void InnerSelect_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves without the left button pressed are ignored.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }

                Canvas selectCanvas = sender as Canvas;
                Point pointOrg = e.GetPosition(selectCanvas);
                // The canvas point is mapped into TriangleGrid coordinates, which HSLtoRGB(Point)
                // works in.
                Point pointInGrid = selectCanvas.TranslatePoint(pointOrg, TriangleGrid);

                // Only points that hit-test inside TriangleGrid update the color, so dragging past
                // its area keeps the last color.
                if (TriangleGrid.InputHitTest(pointInGrid) != null)
                {
                    //根据HSL计算Triangle内的颜色
                    triangleColor = HSLtoRGB(pointInGrid);

                }
            }
            catch (Exception)
            {

            }

        }

    }
}
