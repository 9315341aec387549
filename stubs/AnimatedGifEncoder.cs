// Stand-in for the Gif.Components library, which no registry serves: ImageSharp writes the GIF.
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;

namespace Gif.Components {
    public class AnimatedGifEncoder {
        Stream file;
        Image gif;
        int delay, repeat = 1;

        public void Start(string path) {
            file = File.Create(path);
        }

        public void SetDelay(int ms) {
            delay = ms / 10;
        }

        public void SetRepeat(int count) {
            // A negative count becomes 1 in this stub, unlike the library, which ignores a
            // negative count and by default writes no looping.
            repeat = count < 0 ? 1 : count;
        }

        public void AddFrame(System.Drawing.Image image) {
            var png = new MemoryStream();
            image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            var frame = Image.Load(png.ToArray());
            frame.Frames.RootFrame.Metadata.GetGifMetadata().FrameDelay = delay;
            if (gif == null) {
                gif = frame;
            } else {
                frame.Mutate(x => x.Resize(gif.Size()));
                gif.Frames.AddFrame(frame.Frames.RootFrame);
            }
        }

        public void Finish() {
            if (gif != null) {
                gif.Metadata.GetGifMetadata().RepeatCount = (ushort)repeat;
                gif.SaveAsGif(file);
            }
            file.Close();
        }
    }
}
