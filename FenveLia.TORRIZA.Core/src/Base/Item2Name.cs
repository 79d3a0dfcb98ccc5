/*
 * Pairs a label with a base number, and GetNumber adds an offset to the base: base 5 with offset 2
 * gives 7.
 */
namespace FenveLia.TORRIZA.Core.Base
{
    public class Item2Name
    {
        private string Name { get; }
        private int Number { get; }

        public Item2Name(string name, int nuｍ)
        {
            Name = name;
            Number = nuｍ;
        }


        public string GetName()
        {
            return Name;
        }

        public int GetNumber(int val)
        {
            return Number + val;
        }
    }
}
