using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BRIRITOR.Gantt.enums;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class represents a ressource item
    /// </summary>
    [Serializable]
    public class RessourceItem
    {
        #region " private Member "

        private Font _font;
        private List<GanttArea> _ganttAreas;
        /// <summary>
        /// Null means no height was set yet; the getter then uses 60.
        /// </summary>
        private int? _height;

        private List<RessourceItem> _ressourceItems;
        private List<GanttTimebarItem> _timebarItems;
        private List<RessourceItem> _innerRessourceItems;
        private List<RessourceItemNote> _ressourceItemNotes;

        #endregion

        #region " public Member "

        /// <summary>
        ///  Gets or sets the background color of this ressource item
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        ///  Gets or sets the background color (2nd) for gradient mode of this ressource item
        /// </summary>
        public Color BackgroundColorTo { get; set; }

        /// <summary>
        ///  Gets or sets the free text for cargo
        /// </summary>
        public string Cargo { get; set; }

        /// <summary>
        ///  Gets or sets the fille mode of this ressource item
        /// </summary>
        public EnumFillType FillType { get; set; }

        /// <summary>
        /// Determines if this is the pool ressource item
        /// </summary>
        public bool IsPool { get; set; }

        /// <summary>
        /// A flag kept for the painting code; this class does not read it.
        /// </summary>
        public bool HideRessourceGroupColor { get; set; }

        /// <summary>
        /// Returns the inner ressource items.
        /// </summary>
        public List<RessourceItem> InnerRessourceItems
        {
            get
            {
                // Lazy creation means the getter never returns null unless null was assigned and
                // read before the next get.
                if (_innerRessourceItems == null)
                {
                    _innerRessourceItems = new List<RessourceItem>();
                }

                return _innerRessourceItems;
            }
            set
            {
                _innerRessourceItems = value;
            }
        }

        /// <summary>
        /// Returns a list of all ressource notes
        /// </summary>
        public List<RessourceItemNote> Notes
        {
            get
            {
                if (_ressourceItemNotes == null)
                {
                    _ressourceItemNotes = new List<RessourceItemNote>();
                }

                return _ressourceItemNotes;
            }
            set
            {
                _ressourceItemNotes = value;
            }
        }

        /// <summary>
        /// Gets or set the font of the ressource item
        /// </summary>
        public Font Font
        {
            get
            {
                if (_font == null)
                {
                    // The default font is created on first read and then cached for this item.
                    _font = new Font("Arial", 8.75F);
                }

                return _font;
            }
            set
            {
                _font = value;
            }
        }

        /// <summary>
        /// Gets or sets the foregound color of this ressource item
        /// </summary>
        public Color ForegroundColor { get; set; }

        /// <summary>
        /// Gets the list of gantt areas assigned to this ressource item
        /// </summary>
        internal List<GanttArea> GanttAreas
        {
            // Kept internal so that outside code goes through the add and remove methods, which
            // keep the list sorted.
            get
            {
                if (_ganttAreas == null)
                {
                    _ganttAreas = new List<GanttArea>();
                }
                return _ganttAreas;
            }
            set
            {
                _ganttAreas = value;
            }
        }

        public int Height
        {
            get
            {
                if (!_height.HasValue)
                {
                    // The default of 60 is written back, so later reads return the stored value.
                    _height = 60;
                }

                return _height.Value;
            }
            set
            {
                _height = value;
            }
        }

        /// <summary>
        /// Gets the unique ID of this ressource item
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Determines if this ressource item is expanded
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Gets or set the name of this ressource item
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or set the number of this ressource item
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Location where the user started moving an item
        /// </summary>
        public Point StartLocation { get; set; }

        /// <summary>
        /// Location where the user stopped moving an item
        /// </summary>
        public Point EndLocation { get; set; }

        /// <summary>
        /// Gets the list of ressource items assigned to this ressource item
        /// </summary>
        public List<RessourceItem> RessourceItems
        {
            get
            {

                if (_ressourceItems == null)
                {
                    _ressourceItems = new List<RessourceItem>();
                }

                // Each read sorts by Number and replaces the stored list with a new one. A list
                // reference taken earlier stops seeing later changes, and items added to the
                // returned list stay in the order they were added until the next read.
                _ressourceItems = _ressourceItems.OrderBy(xF => xF.Number).ToList();

                return _ressourceItems;
            }
            set
            {
                _ressourceItems = value;
            }
        }
        /// <summary>
        /// Gets or set some additional information that is associcated with the ressource item
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Gets or sets the text of the ressource item
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Returns the Text property
        /// </summary>
        public override string ToString()
        {
            // Returns null when Text was never set.
            return this.Text;
        }

        /// <summary>
        /// Gets the list of timebar items assigned to this ressource item
        /// </summary>
        internal List<GanttTimebarItem> TimebarItems
        {
            // Internal for the same reason as GanttAreas: AddTimebarItem also sets the back
            // reference to this ressource.
            get
            {
                if (_timebarItems == null)
                {
                    _timebarItems = new List<GanttTimebarItem>();
                }
                return _timebarItems;
            }
            set
            {
                _timebarItems = value;
            }
        }
        #endregion

        #region " public Methods "

        /// <summary>
        /// Adds a new timebar item to this ressource item
        /// </summary>
        public void AddTimebarItem(GanttTimebarItem xTimebarItem)
        {
            // The back reference must be set here so the bar knows its ressource; adding to the
            // list alone would leave Ressource unset.
            this.TimebarItems.Add(xTimebarItem);
            xTimebarItem.Ressource = this;
        }

        /// <summary>
        /// Removes a given timebar item
        /// </summary>
        public void RemoveTimebarItem(GanttTimebarItem xTimebarItem)
        {
            // Ressource is cleared even when the item was not in this list, so removing through
            // the wrong ressource still detaches it.
            this.TimebarItems.Remove(xTimebarItem);
            xTimebarItem.Ressource = null;
        }

        /// <summary>
        /// Gets the timebar items that are assigned to this ressource item
        /// </summary>
        public List<GanttTimebarItem> GetTimebarItems()
        {
            // The live list is returned; adding to it directly skips setting Ressource.
            return this.TimebarItems;
        }

        /// <summary>
        /// Adds a new gantt area item to this ressource item
        /// </summary>
        public void AddGanttAreaItem(GanttArea xGanttArea)
        {
            this.GanttAreas.Add(xGanttArea);
            // Sorting by Layer, then Start, keeps the list in that order; the sort builds a new
            // list, so references held earlier go out of date.
            this.GanttAreas = this.GanttAreas.OrderBy(xF => xF.Layer).ThenBy(xF => xF.Start).ToList();
        }

        /// <summary>
        /// Adds a range of GanttArea items to this ressource item
        /// </summary>
        public void AddGanttAreaItems(List<GanttArea> xGanttAreas)
        {
            this.GanttAreas.AddRange(xGanttAreas);
            // The same sort as the single add keeps the order rule after a range is added.
            this.GanttAreas = this.GanttAreas.OrderBy(xF => xF.Layer).ThenBy(xF => xF.Start).ToList();
        }

        /// <summary>
        /// Removes a given GanttArea item
        /// </summary>
        public void RemoveGanttAreaItem(GanttArea xGanttArea)
        {
            // Removing does not affect the order, so no sort is needed.
            this.GanttAreas.Remove(xGanttArea);
        }

        /// <summary>
        ///  Removes the element at a specified index
        /// </summary>
        public void RemoveGanttAreaItemAt(int xIndex)
        {
            // The index refers to the sorted order, not the order in which items were added.
            this.GanttAreas.RemoveAt(xIndex);
        }

        /// <summary>
        /// Gets the GanttArea items that are assigned to this ressource item
        /// </summary>
        public List<GanttArea> GetGanttAreaItems()
        {
            return this.GanttAreas;
        }

        #endregion

    }
}
