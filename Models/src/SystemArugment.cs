namespace Models
{
    public class SystemArugment
    {
        public static string startPath;
        /// <summary>
        /// Backed by the static field, so every instance sees one shared value.
        /// </summary>
        public string StartPath{ set{startPath = value;}     get{return startPath;}  }
        public SystemArugment ()
        {
        }
    }
}
