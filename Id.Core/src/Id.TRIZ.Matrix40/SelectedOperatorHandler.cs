namespace Id.TRIZ.Matrix40
{
    /// <summary>
    /// Tells the host that a principle of the matrix was chosen.
    /// </summary>
    public delegate void SelectedOperatorHandler(object sender, OperatorEventArgs e);
}
