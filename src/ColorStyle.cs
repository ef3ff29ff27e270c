namespace LibControls
{
    /// <summary>
    /// 已定颜色风格. CSetWindow maps its style list positions 0..2 straight to the first three.
    /// </summary>
    public enum ColorStyle
    {
        WhiteBlackGreen,
        WhiteBlackBlue,
        WhiteBlueOrange,
        WhiteBlackDarkBlue,
        WhiteLightGreenOrange
    }

    /// <summary>
    /// Tab colours: the five group colours 0..4, then the ungrouped focused and unfocused ones.
    /// </summary>
    public enum TabPagesGroupColorStyle
    {
        Yellow,
        Blue,
        Orange,
        Tomato,
        Pink,
        DefaultFocusColor,
        DefaultNoFocusColor
    }

    /// <summary>
    /// State of one tab page in CTabControl.TabPagesList; groupId is -1 while it is ungrouped.
    /// </summary>
    public struct tabPagesStruct
    {
        public int index;
        public bool isFocused;
        public bool isGrouped;
        public int groupId;
        public TabPagesGroupColorStyle color;
    }
}
