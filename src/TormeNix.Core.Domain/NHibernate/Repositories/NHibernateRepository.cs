/*
 * Generic base for the repositories here: it holds the session factory and resolves the contextual
 * session on every call, so each operation joins whatever session and transaction the caller has
 * bound. Saves, updates and deletes are only queued in that session until it is flushed or its
 * transaction commits.
 */
using TormeNix.Core.Domain.Entities;
using TormeNix.Core.Domain.Repositories;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories
{
    public abstract class NHibernateRepository<T, TId> : IRepository<T, TId>
        where T : class, IEntity<TId>
    {
        private readonly ISessionFactory mSessionFactory;

        protected NHibernateRepository(ISessionFactory sessionFactory)
        {
            mSessionFactory = sessionFactory;
        }

        /// <summary>
        /// GetCurrentSession needs a session bound to the current context; without one NHibernate
        /// throws.
        /// </summary>
        protected ISession CurrentSession
        {
            get { return mSessionFactory.GetCurrentSession(); }
        }

        /// <summary>
        /// The first entity that meets the condition, or null.
        /// </summary>
        protected T GetBy(System.Linq.Expressions.Expression<System.Func<T, bool>> condition)
        {
            // No ordering is applied, so with several matches which row comes back is up to the
            // database.
            return CurrentSession.QueryOver<T>().Where(condition).Take(1).SingleOrDefault();
        }

        #region IRepository Members

        public virtual T GetById(TId id)
        {
            return CurrentSession.Get<T>(id);
        }

        /// <summary>
        /// Unlike GetById, Load may hand back an uninitialized proxy without querying; a missing
        /// row only surfaces as ObjectNotFoundException when that proxy is first used.
        /// </summary>
        public virtual T LoadById(TId id)
        {
            return CurrentSession.Load<T>(id);
        }

        public virtual void Save(T entity)
        {
            CurrentSession.Save(entity);
        }

        public virtual System.Collections.Generic.IEnumerable<T> GetAll()
        {
            return CurrentSession.QueryOver<T>().List();
        }

        public virtual void Update(T entity)
        {
            CurrentSession.Update(entity);
        }

        public virtual void Delete(T entity)
        {
            CurrentSession.Delete(entity);
        }

        public virtual void Refresh(T entity)
        {
            CurrentSession.Refresh(entity);
        }

        public virtual void Flush()
        {
            CurrentSession.Flush();
        }

        #endregion
    }
}
