namespace AlveRen.Domain.SeedWork.Entities
{
    public interface IEntity
    {
        /// <summary>
        /// Retrieves the primary key value.
        /// </summary>
        object[] GetPrimaryKeyValues();
        
        /// <summary>
        /// Checks whether the object corresponds to a new Row in the DB or not.
        /// </summary>
        bool IsTransient();

        /// <summary>
        /// Takes key parts in the same order GetPrimaryKeyValues returns them.
        /// </summary>
        void SetPrimaryKeyValues(params object[] keyValues);
    }
}
