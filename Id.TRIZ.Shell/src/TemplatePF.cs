namespace Id.TRIZ.Shell
{
    /// <summary>
    /// A diagram template: its name and the formulator parameters a diagram made from it starts
    /// with (templatesPF holds them by the template's index).
    /// </summary>
    public class TemplatePF
    {
        public TemplatePF(string name, string parameters)
        {
            Name = name;
            Parameters = parameters;
        }

        public string Name { get; private set; }

        public string Parameters { get; private set; }
    }
}
