/*
 * Generic persistence contract that every repository interface here extends: get or load by ID,
 * save, update, delete, refresh, flush and list all.
 */
using System.Collections.Generic;

namespace TormeNix.Core.Domain.Repositories
{
    public interface IRepository<T, TId>
    {
        T GetById(TId id);
        T LoadById(TId id);
        void Save(T entity);
        IEnumerable<T> GetAll();
        void Update(T entity);
        void Delete(T entity);
        void Refresh(T entity);
        void Flush();
    }
}
