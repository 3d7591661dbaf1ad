// Stand-in for the Infragistics control library: replaces
// Infragistics.Win.UltraWinGrid.UltraGridLayout, UltraGridOverride, the bands collection and the
// designer's bands serializer, built on System.Windows.Forms. The layout holds the grid's bands
// and the appearances and options shared by all of them.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private readonly BandsCollection bands;
        private readonly BandsSerializer bandsSerializer;
        private readonly UltraGridOverride overrideSettings;
        private readonly UltraGridUIElement element;
        private Appearance appearance;
        private AutoFitStyle autoFitStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            bands = new BandsCollection(this);
            bandsSerializer = new BandsSerializer(this);
            overrideSettings = new UltraGridOverride(this);
            element = new UltraGridUIElement(grid);
        }

        /// <summary>
        /// The grid's background and the default look of its cells.
        /// </summary>
        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    Appearance = new Appearance();
                }
                return appearance;
            }
            set
            {
                appearance = value;
                if (value != null)
                {
                    value.Changed += delegate { OnStylesChanged(); };
                }
                OnStylesChanged();
            }
        }

        /// <summary>
        /// ResizeAllColumns stretches the columns to fill the grid's width, in proportion to
        /// their widths.
        /// </summary>
        public AutoFitStyle AutoFitStyle
        {
            get { return autoFitStyle; }
            set { autoFitStyle = value; grid.OnColumnLayoutChanged(); }
        }

        /// <summary>
        /// Headers always stay at the top here; this is only kept.
        /// </summary>
        public bool UseFixedHeaders { get; set; }

        public BandsCollection Bands
        {
            get { return bands; }
        }

        public BandsSerializer BandsSerializer
        {
            get { return bandsSerializer; }
        }

        public UltraGridOverride Override
        {
            get { return overrideSettings; }
        }

        public UltraGridUIElement UIElement
        {
            get { return element; }
        }

        internal UltraGrid Grid
        {
            get { return grid; }
        }

        internal Appearance AppearanceOrNull
        {
            get { return appearance; }
        }

        internal void OnStylesChanged()
        {
            grid.OnStylesChanged();
        }
    }

    public class BandsCollection
    {
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

        internal BandsCollection(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        /// <summary>
        /// The band at index. Band 0 always exists: the grid makes an empty one if the designer
        /// gave none.
        /// </summary>
        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0 && bands.Count == 0)
                {
                    UltraGridBand band = new UltraGridBand("Band 0", -1);
                    band.AutoCreated = true;
                    band.Layout = layout;
                    bands.Add(band);
                }
                return bands[index];
            }
        }

        internal void Add(UltraGridBand band)
        {
            band.Layout = layout;
            // A band from the designer takes the place of one the grid made for itself.
            if (bands.Count == 1 && bands[0].AutoCreated)
            {
                bands[0] = band;
            }
            else
            {
                bands.Add(band);
            }
            layout.Grid.OnBandsChanged();
        }
    }

    /// <summary>
    /// What the designer adds its bands through.
    /// </summary>
    public class BandsSerializer
    {
        private readonly UltraGridLayout layout;

        internal BandsSerializer(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        public void Add(UltraGridBand band)
        {
            layout.Bands.Add(band);
        }
    }

    /// <summary>
    /// Options and appearances for every band. AllowUpdate False makes every cell read-only and
    /// HeaderClickAction SortMulti sorts a DataView source by the clicked column; the add-row,
    /// delete, filter and summary options are only kept (the grid offers none of those).
    /// </summary>
    public class UltraGridOverride
    {
        private readonly UltraGridLayout layout;
        private Appearance cardAreaAppearance;
        private Appearance headerAppearance;
        private Appearance rowSelectorAppearance;
        private Appearance selectedRowAppearance;
        private DefaultableBoolean allowUpdate;
        private HeaderClickAction headerClickAction;

        internal UltraGridOverride(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        public AllowAddNew AllowAddNew { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        public DefaultableBoolean AllowRowFiltering { get; set; }

        public AllowRowSummaries AllowRowSummaries { get; set; }

        public DefaultableBoolean AllowUpdate
        {
            get { return allowUpdate; }
            set { allowUpdate = value; layout.Grid.InvalidateView(); }
        }

        public HeaderClickAction HeaderClickAction
        {
            get { return headerClickAction; }
            set { headerClickAction = value; layout.Grid.OnColumnLayoutChanged(); }
        }

        public Appearance CardAreaAppearance
        {
            get { return Get(ref cardAreaAppearance); }
            set { Set(ref cardAreaAppearance, value); }
        }

        public Appearance HeaderAppearance
        {
            get { return Get(ref headerAppearance); }
            set { Set(ref headerAppearance, value); }
        }

        public Appearance RowSelectorAppearance
        {
            get { return Get(ref rowSelectorAppearance); }
            set { Set(ref rowSelectorAppearance, value); }
        }

        public Appearance SelectedRowAppearance
        {
            get { return Get(ref selectedRowAppearance); }
            set { Set(ref selectedRowAppearance, value); }
        }

        internal Appearance HeaderAppearanceOrNull
        {
            get { return headerAppearance; }
        }

        internal Appearance RowSelectorAppearanceOrNull
        {
            get { return rowSelectorAppearance; }
        }

        internal Appearance SelectedRowAppearanceOrNull
        {
            get { return selectedRowAppearance; }
        }

        private Appearance Get(ref Appearance field)
        {
            if (field == null)
            {
                Set(ref field, new Appearance());
            }
            return field;
        }

        private void Set(ref Appearance field, Appearance value)
        {
            field = value;
            if (value != null)
            {
                value.Changed += delegate { layout.OnStylesChanged(); };
            }
            layout.OnStylesChanged();
        }
    }
}
