namespace Wizard2004 {
    using NewGantt;
    using System.Drawing.Drawing2D;

    public partial class Settings {
        /// <summary>
        /// Each property only forwards to its backing field, with no checks or clamping. Callers
        /// must handle any value that was stored, and the setters are protected, so only this type
        /// or a subclass can change a value.
        /// </summary>
        public bool UseSystemDateSettings {
            get { return this.eZk94qHgsB; }
            protected set { this.eZk94qHgsB = value; }
        }

        /// <summary>
        /// The getter returns whatever was stored, which may be null if nothing has assigned it.
        /// Whether this string or the system settings apply is not decided here;
        /// UseSystemDateSettings is kept separately and the two are not kept in step by this type.
        /// </summary>
        public string DateFormatString {
            get { return this.pcc9ITWaZ0; }
            protected set { this.pcc9ITWaZ0 = value; }
        }

        /// <summary>
        /// Stored as a plain int with no check that it names a known culture. Code that turns it
        /// into a culture must cope with unknown or zero values.
        /// </summary>
        public int DateCultureID {
            get { return this.JYp98YyWCp; }
            protected set { this.JYp98YyWCp = value; }
        }

        /// <summary>
        /// Kept independently of DateFormatString; nothing here derives one from the other, so a
        /// change to one leaves the other as it was.
        /// </summary>
        public DatePatternEnum DateFormatPattern {
            get { return this.XAH9j5INOY; }
            protected set { this.XAH9j5INOY = value; }
        }

        /// <summary>
        /// This is a float with no range enforced, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        public float TipsDistance {
            get { return this.XXW9LKevsU; }
            protected set { this.XXW9LKevsU = value; }
        }

        /// <summary>
        /// The height is not checked against ProcessAltHeight or BarHeight; each variant is stored
        /// on its own.
        /// </summary>
        public float ProcessHeight {
            get { return this.vLV9W8LdxM; }
            protected set { this.vLV9W8LdxM = value; }
        }

        public bool ProcessShowStartTip {
            get { return this.Tdo991Mf68; }
            protected set { this.Tdo991Mf68 = value; }
        }

        public bool ProcessShowEndTip {
            get { return this.umQ9G5HsgC; }
            protected set { this.umQ9G5HsgC = value; }
        }

        /// <summary>
        /// This uses BorderDashStyle, while the date line and bracket styles further down use
        /// System.Drawing.Drawing2D.DashStyle. The two enum types are distinct, so a value cannot
        /// be copied between the groups without a conversion.
        /// </summary>
        public BorderDashStyle ProcessBorderStyle {
            get { return this.YKJ9cC2jkj; }
            protected set { this.YKJ9cC2jkj = value; }
        }

        /// <summary>
        /// The width is stored as given. A zero or negative value reaches drawing code unchanged.
        /// </summary>
        public float ProcessBorderWidth {
            get { return this.Sb596PApvl; }
            protected set { this.Sb596PApvl = value; }
        }

        public MarkerStyleEnum ProcessStartMarker {
            get { return this.mCn9aYAwdC; }
            protected set { this.mCn9aYAwdC = value; }
        }

        public MarkerStyleEnum ProcessEndMarker {
            get { return this.Dpm9lHSF5s; }
            protected set { this.Dpm9lHSF5s = value; }
        }

        public float ProcessTipWidth {
            get { return this.Ciu9CskUfo; }
            protected set { this.Ciu9CskUfo = value; }
        }

        /// <summary>
        /// Every Alt property mirrors its primary counterpart but has its own field. Setting the
        /// primary value never updates the alternate.
        /// </summary>
        public float ProcessAltHeight {
            get { return this.VDv9tp4xb8; }
            protected set { this.VDv9tp4xb8 = value; }
        }

        public bool ProcessAltShowStartTip {
            get { return this.kld92sZoFR; }
            protected set { this.kld92sZoFR = value; }
        }

        public bool ProcessAltShowEndTip {
            get { return this.Mev9MrxNik; }
            protected set { this.Mev9MrxNik = value; }
        }

        public BorderDashStyle ProcessAltBorderStyle {
            get { return this.wAg9BsD4X4; }
            protected set { this.wAg9BsD4X4 = value; }
        }

        public float ProcessAltBorderWidth {
            get { return this.tSA9HT7S0c; }
            protected set { this.tSA9HT7S0c = value; }
        }

        public MarkerStyleEnum ProcessAltStartMarker {
            get { return this.OOv9RjWNFH; }
            protected set { this.OOv9RjWNFH = value; }
        }

        public MarkerStyleEnum ProcessAltEndMarker {
            get { return this.Ukt9TDTIRH; }
            protected set { this.Ukt9TDTIRH = value; }
        }

        public float ProcessAltTipWidth {
            get { return this.MfW91CaCZ3; }
            protected set { this.MfW91CaCZ3 = value; }
        }

        /// <summary>
        /// The task bar group repeats the process group's shape with separate storage. Keep the two
        /// groups in the same order when adding a member.
        /// </summary>
        public float BarHeight {
            get { return this.k1k9pHgTeq; }
            protected set { this.k1k9pHgTeq = value; }
        }

        public bool BarShowStartTip {
            get { return this.JWI9UtHiW8; }
            protected set { this.JWI9UtHiW8 = value; }
        }

        public bool BarShowEndTip {
            get { return this.oPm9YmUMke; }
            protected set { this.oPm9YmUMke = value; }
        }

        public BorderDashStyle BarBorderStyle {
            get { return this.SiK9XbSm4O; }
            protected set { this.SiK9XbSm4O = value; }
        }

        public float BarBorderWidth {
            get { return this.gmy9oXJYCu; }
            protected set { this.gmy9oXJYCu = value; }
        }

        public MarkerStyleEnum BarStartMarker {
            get { return this.wft95n8r20; }
            protected set { this.wft95n8r20 = value; }
        }

        public MarkerStyleEnum BarEndMarker {
            get { return this.gPs9KswKm9; }
            protected set { this.gPs9KswKm9 = value; }
        }

        public float BarTipWidth {
            get { return this.fCY9fy2Cu2; }
            protected set { this.fCY9fy2Cu2 = value; }
        }

        public float BarAltHeight {
            get { return this.AA69ntO7w7; }
            protected set { this.AA69ntO7w7 = value; }
        }

        public bool BarAltShowStartTip {
            get { return this.LIG93QgEls; }
            protected set { this.LIG93QgEls = value; }
        }

        public bool BarAltShowEndTip {
            get { return this.Hsv9O1HbeS; }
            protected set { this.Hsv9O1HbeS = value; }
        }

        public BorderDashStyle BarAltBorderStyle {
            get { return this.WDM9kSDElf; }
            protected set { this.WDM9kSDElf = value; }
        }

        public float BarAltBorderWidth {
            get { return this.yZG9mv5Sjh; }
            protected set { this.yZG9mv5Sjh = value; }
        }

        public MarkerStyleEnum BarAltStartMarker {
            get { return this.LT290ci9CA; }
            protected set { this.LT290ci9CA = value; }
        }

        public MarkerStyleEnum BarAltEndMarker {
            get { return this.StJ9yiAS1g; }
            protected set { this.StJ9yiAS1g = value; }
        }

        public float BarAltTipWidth {
            get { return this.kNG9xQNdgW; }
            protected set { this.kNG9xQNdgW = value; }
        }

        /// <summary>
        /// Milestones have only a size and a marker, with no border or tip settings.
        /// </summary>
        public float MilestoneMarkerSize {
            get { return this.H2297ItWky; }
            protected set { this.H2297ItWky = value; }
        }

        public MarkerStyleEnum MilestoneMarker {
            get { return this.HJ79iIG3xa; }
            protected set { this.HJ79iIG3xa = value; }
        }

        public float MilestoneAltMarkerSize {
            get { return this.mjw9dEjyHY; }
            protected set { this.mjw9dEjyHY = value; }
        }

        public MarkerStyleEnum MilestoneAltMarker {
            get { return this.FU39AOELLj; }
            protected set { this.FU39AOELLj = value; }
        }

        public float DatelineMarkerSize {
            get { return this.De19Vdk8fe; }
            protected set { this.De19Vdk8fe = value; }
        }

        /// <summary>
        /// The top and bottom markers are independent, so the two ends of a date line may differ.
        /// </summary>
        public MarkerStyleEnum DatelineTopMarker {
            get { return this.kZV9qis0pr; }
            protected set { this.kZV9qis0pr = value; }
        }

        public MarkerStyleEnum DatelineBottomMarker {
            get { return this.IVP9rrVk8h; }
            protected set { this.IVP9rrVk8h = value; }
        }

        /// <summary>
        /// This is GDI+ DashStyle, so a value such as Custom is accepted here even though it
        /// depends on a dash pattern that this type does not store.
        /// </summary>
        public DashStyle DatelineDashStyle {
            get { return this.Uvq9F4lsXT; }
            protected set { this.Uvq9F4lsXT = value; }
        }

        public float DatelineWidth {
            get { return this.whl9wnvFlL; }
            protected set { this.whl9wnvFlL = value; }
        }

        public float DatelineAltMarkerSize {
            get { return this.Iys9gxdVVi; }
            protected set { this.Iys9gxdVVi = value; }
        }

        public MarkerStyleEnum DatelineAltTopMarker {
            get { return this.rJC9DSC2io; }
            protected set { this.rJC9DSC2io = value; }
        }

        public MarkerStyleEnum DatelineAltBottomMarker {
            get { return this.sM59zJ4q51; }
            protected set { this.sM59zJ4q51 = value; }
        }

        public DashStyle DatelineAltDashStyle {
            get { return this.ROfGuqMiE9; }
            protected set { this.ROfGuqMiE9 = value; }
        }

        public float DatelineAltWidth {
            get { return this.iKNGvgPFme; }
            protected set { this.iKNGvgPFme = value; }
        }

        public float BracketLineWidth {
            get { return this.i8hGb69pYE; }
            protected set { this.i8hGb69pYE = value; }
        }

        public float BracketMarkerSize {
            get { return this.t7ZGJvVsDe; }
            protected set { this.t7ZGJvVsDe = value; }
        }

        public DashStyle BracketDashStyle {
            get { return this.M8VGNARXyg; }
            protected set { this.M8VGNARXyg = value; }
        }

        /// <summary>
        /// Brackets have no BracketAltIsUp, so the alternate bracket shares nothing of the
        /// direction from this type. Any direction for it must come from elsewhere.
        /// </summary>
        public bool BracketIsUp {
            get { return this.jVPGSf0fv0; }
            protected set { this.jVPGSf0fv0 = value; }
        }

        /// <summary>
        /// The alternate bracket group has a line width, marker size and dash style only, which
        /// matches the primary group minus BracketIsUp.
        /// </summary>
        public float BracketAltLineWidth {
            get { return this.lC7GhTUNUL; }
            protected set { this.lC7GhTUNUL = value; }
        }

        public float BracketAltMarkerSize {
            get { return this.hHLGsGnbKk; }
            protected set { this.hHLGsGnbKk = value; }
        }

        public DashStyle BracketAltDashStyle {
            get { return this.OOqGPBS3T3; }
            protected set { this.OOqGPBS3T3 = value; }
        }
    }
}
