/*
 * Serializable layout data for the machine items of a hall. Each item is tied to a cost center ID,
 * has a position, a size and border options, and holds three lazily created lists of decorations:
 * labels, pictures and rich-text boxes. Each decoration type stores its own position and size next
 * to its content.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle
{
    [Serializable]
    public class ubBoMaschinenhallenItem
    {
        #region Member

        #region Private

        private bool _fillBorderWithColor;
        /// <summary>
        /// Cost center ID that links this layout item to a cost center.
        /// </summary>
        private string _koststID;
        private List<ubBoMaschinenhallenItemLabels> _maschinenhallenItemLabels;
        private List<ubBoMaschinenhallenItemPictureBox> _maschinenhallenItemPictureBoxes;
        private List<ubBoMaschinenhallenItemRTFS> _maschinenhallenItemRTFS;
        /// <summary>
        /// Point and Size are System.Drawing value types. They default to 0,0 and an empty size
        /// until set, and the getters return copies.
        /// </summary>
        private Point _position;
        private bool _showBorder;
        private Size _size;

        #endregion Private

        #endregion Member

        #region Properties

        #region Public

        /// <summary>
        /// A border color option kept apart from ShowBorder, which decides whether a border is
        /// drawn at all.
        /// </summary>
        public bool FillBorderWithColor
        {
            get { return _fillBorderWithColor; }
            set { _fillBorderWithColor = value; }
        }

        public string KoststID
        {
            get { return _koststID; }
            set { _koststID = value; }
        }

        /// <summary>
        /// Like the other list getters, it replaces a null field with a new empty list, so callers
        /// never get null.
        /// </summary>
        public List<ubBoMaschinenhallenItemLabels> MaschinenhallenItemLabels
        {
            get
            {
                if (_maschinenhallenItemLabels == null)
                    _maschinenhallenItemLabels = new List<ubBoMaschinenhallenItemLabels>();
                return _maschinenhallenItemLabels;
            }
            set { _maschinenhallenItemLabels = value; }
        }

        /// <summary>
        /// Lazily created list of the picture boxes placed on this item.
        /// </summary>
        public List<ubBoMaschinenhallenItemPictureBox> MaschinenhallenItemPictureBoxes
        {
            get
            {
                if (_maschinenhallenItemPictureBoxes == null)
                    _maschinenhallenItemPictureBoxes = new List<ubBoMaschinenhallenItemPictureBox>();
                return _maschinenhallenItemPictureBoxes;
            }
            set { _maschinenhallenItemPictureBoxes = value; }
        }

        /// <summary>
        /// Lazily created list of the rich-text boxes placed on this item.
        /// </summary>
        public List<ubBoMaschinenhallenItemRTFS> MaschinenhallenItemRTFS
        {
            get
            {
                if (_maschinenhallenItemRTFS == null)
                    _maschinenhallenItemRTFS = new List<ubBoMaschinenhallenItemRTFS>();
                return _maschinenhallenItemRTFS;
            }
            set { _maschinenhallenItemRTFS = value; }
        }

        public Point Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public bool ShowBorder
        {
            get { return _showBorder; }
            set { _showBorder = value; }
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }
        #endregion Public

        #endregion Properties
    }

    /// <summary>
    /// A rich-text block placed on a machine item. RtfText holds the RTF markup as a plain string.
    /// </summary>
    [Serializable]
    public class ubBoMaschinenhallenItemRTFS
    {
        #region Member

        #region Private

        private Point _position;
        private string _rtfText;
        private Size _size;

        #endregion Private

        #endregion Member

        #region Properties

        #region Public

        public Point Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public string RtfText
        {
            get { return _rtfText; }
            set { _rtfText = value; }
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }
        #endregion Public

        #endregion Properties
    }

    /// <summary>
    /// A plain text label placed on a machine item, with its own position and size.
    /// </summary>
    [Serializable]
    public class ubBoMaschinenhallenItemLabels
    {
        #region Member

        #region Private

        private string _labelText;
        private Point _position;
        private Size _size;

        #endregion Private

        #endregion Member

        #region Properties

        #region Public

        public string LabelText
        {
            get { return _labelText; }
            set { _labelText = value; }
        }

        public Point Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        #endregion Public

        #endregion Properties
    }

    /// <summary>
    /// A picture placed on a machine item. Only the image's path is stored, not the image data.
    /// </summary>
    [Serializable]
    public class ubBoMaschinenhallenItemPictureBox
    {
        #region Member

        #region Private

        private string _imagePath;
        private Point _position;
        private Size _size;

        #endregion Private

        #endregion Member

        #region Properties

        #region Public

        public string ImagePath
        {
            get { return _imagePath; }
            set { _imagePath = value; }
        }

        public Point Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }
        #endregion Public

        #endregion Properties
    }
}
