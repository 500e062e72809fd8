namespace Ixdalin.Alarms.Domain.SeedWork
{
    /// <summary>
    /// Base of the lookups; two instances of the same type and Id are equal, however they were
    /// built.
    /// </summary>
    public abstract class Enumeration
    {
        /// <summary>
        /// Kept for materialisers that build instances without arguments.
        /// </summary>
        protected Enumeration() { }

        protected Enumeration(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }

        public override bool Equals(object obj)
        {
            return obj is Enumeration other && other.GetType() == GetType() && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
