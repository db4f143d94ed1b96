using System;

namespace DevLib
{
    /// <summary>
    /// One named choice of a register: Id is the value written to the register for it.
    /// </summary>
    [Serializable]
    public class Parameter
    {
        private int id;
        private string name;
        private string explanation;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Explanation
        {
            get { return explanation; }
            set { explanation = value; }
        }
    }
}
