/*
 * Describes a raw bitmap for a view model: pixel width, height, row stride, a texture format and
 * the pixel bytes. Each property keeps its value in a private field and hands new values to the
 * inherited SetProperty. The setters accept any value and do not compare one property with
 * another.
 */
using Lormemex.Cogs.ComponentModel;
using System.Collections.Generic;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// Bitmap Data
    /// </summary>
    public class BitmapDataComponent : ViewModelComponent
    {
        private int width;
        /// <summary>
        /// Width
        /// </summary>
        public int Width
        {
            get => width;
            set => SetProperty(ref width, value);
        }

        private int height;
        /// <summary>
        /// Height
        /// </summary>
        public int Height
        {
            get => height;
            set => SetProperty(ref height, value);
        }

        /// <summary>
        /// Stride is stored on its own; nothing here derives it from Width or TextureFormat.
        /// </summary>
        private int stride;
        /// <summary>
        /// Stride
        /// </summary>
        public int Stride
        {
            get => stride;
            set => SetProperty(ref stride, value);
        }



        private TextureFormat textureFormat;
        /// <summary>
        /// TextureFormat
        /// </summary>
        public TextureFormat TextureFormat
        {
            get => textureFormat;
            set => SetProperty(ref textureFormat, value);
        }

        private IEnumerable<byte> pixels;
        /// <summary>
        /// Pixels
        /// </summary>
        public IEnumerable<byte> Pixels
        {
            get => pixels;
            set => SetProperty(ref pixels, value);
        }

    }
}
