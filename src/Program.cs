/*
 * Builds an animated GIF from image files named on the command line: arguments give the output
 * path, frame delay and repeat setting, then each remaining file becomes one frame in argument
 * order before Finish completes the output.
 */
using System;
using Gif.Components;
using System.Drawing;
using System.IO;

namespace gifencoder {
    class Program {
        static void Main(string[] args) {
            // With exactly three arguments, no frames are added but Finish still runs.
            if (args.Length < 3) {
                Console.WriteLine("Usage: gifencoder [outputfiles] [interval] [repeat] file1 file2 file3...");
                return;
            }
            String output = args[0];
            // A non-numeric value throws here, before Start is called.
            int delay = int.Parse(args[1]);
            int repeat = int.Parse(args[2]);
            AnimatedGifEncoder gifencoder = new AnimatedGifEncoder();
            gifencoder.Start(output);
            gifencoder.SetDelay(delay);
            gifencoder.SetRepeat(repeat);
            Console.WriteLine("Generate GIF File:" + output);
            Console.WriteLine("Set Interval:"+args[1]);
            Console.WriteLine("Set Repeat:"+args[2]);
            for (int i = 3, l = args.Length; i < l; i++) {
                Console.WriteLine("Process File:" + args[i]);
                // Each image is disposed once AddFrame returns.
                using (Image image = Image.FromFile(args[i])) gifencoder.AddFrame(image);
            }
            gifencoder.Finish();
        }
    }
}
