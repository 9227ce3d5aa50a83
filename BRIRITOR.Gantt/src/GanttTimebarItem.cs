using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRIRITOR.Gantt.enums;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class represents a timebar item
    /// </summary>
    [Serializable]
    public class GanttTimebarItem
    {
        #region "private Member "

        private Color? _borderColor;
        private Font _bFont;
        private int _height;
        /// <summary>
        /// Null means no offset chosen yet; the getter then picks a random one and keeps it.
        /// </summary>
        private int? _verticalOffsetPercentage;
        private HatchStyle? _hatchStyle;
        private List<SubTimebarItem> _subTimebarItems;

        #endregion

        #region " public Member "

        /// <summary>
        /// Gets or sets the background color of this gantt timebar item
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// Gets or sets the background color (2nd) for gradient mode of this gantt timebar item
        /// </summary>
        public Color BackgroundColorTo { get; set; }

        public Color BorderColor
        {
            get
            {
                if (!_borderColor.HasValue)
                {
                    // Red is used as the border colour until one is set, and is stored once read.
                    _borderColor = Color.Red;
                }
                return _borderColor.Value;
            }
            set
            {
                _borderColor = value;
            }
        }


        /// <summary>
        /// Determines if the timebar has been painted by the ganttgraph control
        /// </summary>
        public bool IsPainted { get; set; }

        /// <summary>
        /// Determines the End of the gantt item
        /// </summary>
        public DateTime End { get; set; }

        /// <summary>
        ///  Gets or sets the fille mode of this ressource item
        /// </summary>
        public EnumFillType FillType { get; set; }

        /// <summary>
        /// Gets or sets the font of the gantt timebar
        /// </summary>
        public Font Font
        {
            get
            {
                if (_bFont == null)
                {
                    // Created on first read and cached.
                    _bFont = new Font("Arial", 8.75f);
                }

                return _bFont;
            }
            set
            {
                _bFont = value;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of this gantt timebar item
        /// </summary>
        public Color ForegroundColor { get; set; }

        /// <summary>
        /// Gets or sets the foreground color of 2nd for gradient mode of of this gantt timebar item
        /// </summary>
        public Color ForegroundColorTo { get; set; }

        /// <summary>
        /// Grapic end position for event handling
        /// </summary>
        public Point GraphEndPosition { get; set; }

        /// <summary>
        /// Grapic start position
        /// </summary>
        public Point GraphStartPosition { get; set; }

        /// <summary>
        /// Gets or sets hatch style of painted chart bar
        /// </summary>
        public HatchStyle? HatchStyle
        {
            get
            {
                return _hatchStyle;
            }

            set
            {
                _hatchStyle = value;
            }
        }

        /// <summary>
        /// Created on first read, so the getter never returns null unless null was assigned.
        /// </summary>
        public List<SubTimebarItem> SubTimebarItems
        {
            get
            {
                if(_subTimebarItems == null)
                {
                    _subTimebarItems = new List<SubTimebarItem>();
                }

                return _subTimebarItems;
            }
            set
            {
                _subTimebarItems = value;
            }
        }
        /// <summary>
        /// Determines the height of the gantt timebar item. Default 20
        /// </summary>
        public int Height
        {
            get
            {
                // Any zero or negative value, including the unset default, becomes 20 on the next
                // read.
                if (_height <= 0)
                {
                    _height = 20;
                }

                return _height;
            }
            set
            {
                _height = value;
            }
        }

        /// <summary>
        ///  Gets or sets the unique ID of this timebar item
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Determines if the timebar item is selected
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets or sets if the timebar item can be moved or resized
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// Gets or sets the ressource assigned to this timebar item
        /// </summary>
        public RessourceItem Ressource { get; set; }

        /// <summary>
        /// Determines the Start of the gantt item
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// Gets or sets some additional information that is associcated with the timebar item
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Determines the caption of the gantt item
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Returns the Text property
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }

        public bool VerticalOffsetDisabled { get; set; }

        public int VerticalOffsetPercentage
        {
            get
            {


                // When disabled, 50 is returned and any stored or random value is ignored, though
                // the stored value is kept.
                if (VerticalOffsetDisabled)
                {
                    return 50;
                }

                if (_verticalOffsetPercentage == null)
                {
                    // GetRandom(2, 9) gives 2 to 8, so the value is one of 20, 30 and so on up to
                    // 80 and stays fixed after the first read.
                    _verticalOffsetPercentage = RandomClass.GetRandom(2, 9) * 10;
                    return _verticalOffsetPercentage.Value;
                }
                return _verticalOffsetPercentage.Value;
            }
            set
            {
                _verticalOffsetPercentage = value;
            }
        }
        #endregion
    }
}
