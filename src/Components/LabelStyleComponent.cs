/*
 * Collects how a label is drawn: font name, size and style, text, outline and background colors,
 * outline width, alignment and whether it stays on top. Each property reads a private field that
 * starts at a default, and each setter passes the new value to the inherited SetProperty. The
 * alignment defaults, RIGHT and MIDDLE, match those of BillboardComponent.
 */
using ComLibrary.Enums;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// LabelStyleComponent, used to customize how a 2D label is displayed in 3D
    /// </summary>
    public class LabelStyleComponent : ViewModelComponent
    {
        /// <summary>
        /// The font name is passed on as set, with no check here that such a font exists.
        /// </summary>
        private string font = "Segoe";

        private float fontSize = 20.0f;

        /// <summary>
        /// This is a plain int with no enum, so any value is accepted; it starts at 0.
        /// </summary>
        private int fontStyle;

        /// <summary>
        /// The background starts disabled, and its color starts at zero in all four components.
        /// </summary>
        private bool enableBackground = false;

        /// <summary>
        /// Unlike the background, drawing on top starts enabled.
        /// </summary>
        private bool alwaysOnTop = true;

        private Vector4 backgroundColor = new Vector4(0.0f, 0.0f, 0.0f, 0.0f);

        /// <summary>
        /// Text color starts at 1.0 in all four components; the outline color below differs only in
        /// being 0.0 in its first three.
        /// </summary>
        private Vector4 textColor = new Vector4(1.0f, 1.0f, 1.0f , 1.0f);

        private Vector4 outlineColor = new Vector4(0.0f, 0.0f, 0.0f, 1.0f);

        /// <summary>
        /// outlineWidth
        /// </summary>
        public float outlineWidth = 3.0f;

        private HorizontalAlignment horizontalAlignment = HorizontalAlignment.RIGHT;
        /// <summary>
        /// HorizontalAlignment
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get => horizontalAlignment;
            set => SetProperty(ref horizontalAlignment, value);
        }

        private VerticalAlignment verticalAlignment = VerticalAlignment.MIDDLE;
        /// <summary>
        /// VerticalAlignment
        /// </summary>
        public VerticalAlignment VerticalAlignment
        {
            get => verticalAlignment;
            set => SetProperty(ref verticalAlignment, value);
        }

        /// <summary>
        /// Font
        /// </summary> 
        public string Font
        {
            get => font;
            set => SetProperty(ref font, value);
        }


        /// <summary>
        /// OutlineWidth
        /// </summary>
        public float OutlineWidth
        {
            // Backed by the public outlineWidth field, which starts at 3.0.
            get => outlineWidth;
            set => SetProperty(ref outlineWidth, value);
        }

        /// <summary>
        /// FontSize
        /// </summary>

        public float FontSize
        {
            // Starts at 20.0, with no lower or upper bound applied here.
            get => fontSize;
            set => SetProperty(ref fontSize, value);
        }

        /// <summary>
        /// FontStyle
        /// </summary>
        public int FontStyle
        {
            get => fontStyle;
            set => SetProperty(ref fontStyle, value);
        }

        /// <summary>
        /// EnableBackground
        /// </summary>
        public bool EnableBackground
        {
            get => enableBackground;
            set => SetProperty(ref enableBackground, value);
        }

        /// <summary>
        /// AlwaysOnTop
        /// </summary>

        public bool AlwaysOnTop
        {
            get => alwaysOnTop;
            set => SetProperty(ref alwaysOnTop, value);
        }

        /// <summary>
        /// BackgroundColor
        /// </summary>
        public Vector4 BackgroundColor
        {
            get => backgroundColor;
            set => SetProperty(ref backgroundColor, value);
        }

        /// <summary>
        /// TextColor
        /// </summary>

        public Vector4 TextColor
        {
            get => textColor;
            set => SetProperty(ref textColor, value);
        }

        /// <summary>
        /// OutlineColor
        /// </summary>

        public Vector4 OutlineColor
        {
            get => outlineColor;
            set => SetProperty(ref outlineColor, value);
        }
    }
}
