/*
 * Wraps an Idea.IdeaRate so that it can be shown by its name.
 */
namespace Id.Core.IdObjects
{
    public partial class IdObj
    {
        /// <summary>
        /// The shown name of an idea's rate.
        /// </summary>
        public class Rate
        {
            public Rate(Idea.IdeaRate rate)
            {
                this.Value = rate;
            }

            public Idea.IdeaRate Value { get; private set; }

            public string Title
            {
                get
                {
                    // The title is the enum member's name; an undefined numeric value shows as its
                    // number.
                    return this.Value.ToString();
                }
            }
        }
    }
}
