// Stand-in for the WpfAnimatedGif package, which the NuGet registry here does not serve.
// It holds the one member LiveDash_UI calls: ImageBehavior.SetAnimatedSource shows the image
// and, for a GIF of several frames, plays its frames over and over with their own delays.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace WpfAnimatedGif
{
    public static class ImageBehavior
    {
        public static void SetAnimatedSource(Image image, ImageSource value)
        {
            image.BeginAnimation(Image.SourceProperty, null);
            image.Source = value;

            BitmapImage bitmap = value as BitmapImage;
            if (bitmap == null || bitmap.UriSource == null)
                return;

            BitmapDecoder decoder = BitmapDecoder.Create(bitmap.UriSource, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            if (decoder.Frames.Count < 2)
                return;

            ObjectAnimationUsingKeyFrames animation = new ObjectAnimationUsingKeyFrames();
            TimeSpan time = TimeSpan.Zero;
            List<BitmapSource> composed = ComposeFrames(decoder.Frames);
            for (int i = 0; i < composed.Count; i++)
            {
                animation.KeyFrames.Add(new DiscreteObjectKeyFrame(composed[i], KeyTime.FromTimeSpan(time)));
                // the delay is in hundredths of a second; 0 or 1 plays as 2, as browsers do
                time += TimeSpan.FromMilliseconds(10 * Math.Max(2, (int)GetQuery(decoder.Frames[i], "/grctlext/Delay")));
            }
            animation.Duration = time;
            animation.RepeatBehavior = RepeatBehavior.Forever;
            image.BeginAnimation(Image.SourceProperty, animation);
        }

        // A GIF frame may cover only part of the picture: draw each one at its offset over what the
        // frames before it left, clearing its area afterwards where its disposal asks for the background (2).
        private static List<BitmapSource> ComposeFrames(IList<BitmapFrame> frames)
        {
            int width = 0, height = 0;
            foreach (BitmapFrame frame in frames)
            {
                width = Math.Max(width, (int)GetQuery(frame, "/imgdesc/Left") + frame.PixelWidth);
                height = Math.Max(height, (int)GetQuery(frame, "/imgdesc/Top") + frame.PixelHeight);
            }

            List<BitmapSource> result = new List<BitmapSource>();
            Rect full = new Rect(0, 0, width, height);
            BitmapSource background = null;
            Rect cleared = Rect.Empty;
            foreach (BitmapFrame frame in frames)
            {
                Rect area = new Rect(GetQuery(frame, "/imgdesc/Left"), GetQuery(frame, "/imgdesc/Top"), frame.PixelWidth, frame.PixelHeight);
                DrawingVisual visual = new DrawingVisual();
                using (DrawingContext context = visual.RenderOpen())
                {
                    if (background != null)
                    {
                        context.PushClip(new CombinedGeometry(GeometryCombineMode.Exclude, new RectangleGeometry(full), new RectangleGeometry(cleared)));
                        context.DrawImage(background, full);
                        context.Pop();
                    }
                    context.DrawImage(frame, area);
                }
                RenderTargetBitmap composed = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
                composed.Render(visual);
                composed.Freeze();
                result.Add(composed);

                background = composed;
                cleared = GetQuery(frame, "/grctlext/Disposal") == 2 ? area : Rect.Empty;
            }
            return result;
        }

        private static ushort GetQuery(BitmapFrame frame, string query)
        {
            BitmapMetadata metadata = frame.Metadata as BitmapMetadata;
            if (metadata == null || !metadata.ContainsQuery(query))
                return 0;
            return Convert.ToUInt16(metadata.GetQuery(query));
        }
    }
}
