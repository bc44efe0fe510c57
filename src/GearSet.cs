using System;
using System.Collections;


namespace CompoundGearCalculator
{
    /// <summary>
    /// Provides a collection and names for a set of gears
    /// </summary>
    public class GearSet
    {
        /// <summary>
        /// List of teeth in GearSet
        /// </summary>
        private ArrayList teeth;

        /// <summary>
        /// List of teeth in GearSet
        /// </summary>
        public ArrayList Teeth { get { return teeth; } }

        /// <summary>
        /// Name of GearSet to show in drop down
        /// </summary>
        private string name;

        /// <summary>
        /// Name of GearSet to show in drop down
        /// </summary>
        public string Name { get { return name; } }

        /// <summary>
        /// Ture if GearSet is unlimited set of all possible gears
        /// </summary>
        private bool unlimited;

        /// <summary>
        /// Returns true if a gear of the specified number of teeth exists in the GearSet
        /// </summary>
        public bool Contains(int TestTeeth)
        {
            // The unlimited constructor leaves teeth null. Checking the flag first means the list
            // is never touched in that case.
            if (unlimited)
            {
                return true;
            }
            
            // An empty list accepts no gear at all.
            if (teeth.Count == 0)
            {
                return false;
            }
            else
            {
                return teeth.Contains(TestTeeth);
            }
        }

        /// <summary>
        /// Displays name of GearSet
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Creates a fail-safe unlimited GearSet
        /// </summary>
        public GearSet()
        {
            unlimited = true;
            name = "unlimited";
        }

        /// <summary>
        /// Creates GearSet from data input
        /// </summary>
        /// <param name="Name">Name to display to user</param>
        /// <param name="CSVTeeth">Comma separated integers are the teeth in the set</param>
        public GearSet(string Name, string CSVTeeth)
        {
            teeth = new ArrayList();
            name = Name;
            try
            {
                // Only the whole string is trimmed; spaces around each item are tolerated by the
                // integer conversion. An empty item, such as one from a trailing comma, fails and
                // is rethrown with the set name.
                string[] s = CSVTeeth.Trim().Split(',');
                foreach (string t in s)
                {
                    teeth.Add(Convert.ToInt32(t));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Problem with reading gear set " + name + " from settings file. It must be comma separated integers", ex);
            }
        }
    }
}
