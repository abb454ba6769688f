namespace Id.Core.IsqTextField
{
    /// <summary>
    /// Tells the host that a topic field of the document was entered or clicked.
    /// </summary>
    public delegate void IsqtextFieldtHandler(object sender, IsqTextFieldEventArgs e);
}
