using System.Windows.Forms;
using System.Drawing;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// The picture is drawn at its own size, unscaled, and the title row starts directly below it,
    /// so the layout follows the picture's size.
    /// </summary>
    internal class DeviceListItem
    {
        #region Private fields

        private string _title;
        private Image _itemImage;

        #endregion

        #region Constructors

        /// <summary>
        /// The image must not be null by the time drawItem runs, because drawItem reads its Size
        /// first.
        /// </summary>
        public DeviceListItem(string title, Image image)
        {
            _title = title;
            _itemImage = image;
        }
        
        #endregion

        #region Public methods

        /// <summary>
        /// Devuelve o establece el texto del elemento.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Devuelve o establece la imagen del elemento.
        /// </summary>
        public Image ItemImage
        {
            get { return _itemImage; }
            set { _itemImage = value; }
        }

        /// <summary>
        /// Dibuja el elemento de la lista con las caracteristias indicadas.
        /// </summary>
        /// <param name="e">Contiene la información sobre que y como se va a dibujar el elemento.</param>
        /// <param name="margin">Margen de la imagen y texto con respecto a los bordes.</param>
        /// <param name="font">Tipografia para dibujar el texto.</param>
        public void drawItem(DrawItemEventArgs e, Padding margin, Font font)
        { 
            //Obtenemos el tamaño de la imagen
            Size imageSize = _itemImage.Size;

            //Creamos la tipografia que utiliza en negrita
            Font boldFont = new Font(font, FontStyle.Bold);

            //Creamos el formato del texto, centrado
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            // The title is centred both ways in a strip one bold line tall plus 2 pixels. With
            // margin 5 on every side and width 200, the strip starts 10 pixels in and is 185 wide.
            format.LineAlignment = StringAlignment.Center;

            // Creamos la brocha del fondo en el tono azul
            SolidBrush back = new SolidBrush(Color.FromArgb(49, 73, 116));

            // Si el ítem está seleccionado, ponemos el fondo azul oscuro
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // State is a set of flags, so Selected is tested with a mask. Focus or other flags
                // may be set alongside it.
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }         

            //Calculamos el X de la imagen
            int imageX = e.Bounds.Width / 2 - imageSize.Width / 2;

            // Dibujamos la imagen
            e.Graphics.DrawImage(_itemImage, imageX,
                                e.Bounds.Y + margin.Top, 
                                imageSize.Width,
                                imageSize.Height);
            
            //Calculamos la posición del texto
            Rectangle textLocation = new Rectangle( e.Bounds.X + margin.Horizontal,
                                                    e.Bounds.Y + margin.Top + imageSize.Height,
                                                    e.Bounds.Width - margin.Right - margin.Horizontal,
                                                    (int) boldFont.GetHeight()+2);

            //Escribimos todo,
            e.Graphics.DrawString(_title,boldFont, Brushes.White, textLocation, format);
            
            //Dibujamos el rectange de los bordes al final para que quede encima
            e.DrawFocusRectangle();

            boldFont.Dispose();
            format.Dispose();
            back.Dispose();
        }

        #endregion
    }
}
