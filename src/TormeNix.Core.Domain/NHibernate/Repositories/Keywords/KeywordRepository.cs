/*
 * Persists keywords through the shared NHibernate base and keeps keyword names unique. Save and
 * UpdateName look the name up first and throw KeywordWithSameNameAlreadyExistsErrorException when
 * a keyword already has it. GetAllDto loads all keywords and maps them in memory.
 */
using System.Linq;
using TormeNix.Core.Domain.Entities.Keywords;
using TormeNix.Core.Domain.Exceptions.ErrorExceptions.Keywords;
using TormeNix.Core.Domain.Repositories.Keywords;
using TormeNix.Core.Transport.Dto.Keywords;
using AutoMapper;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Keywords
{
    public partial class KeywordRepository : NHibernateRepository<Keyword, int>, IKeywordRepository
    {
        public KeywordRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        #region IKeywordRepository Members

        public override void Save(Keyword keyword)
        {
            var foundKeyword = GetByName(keyword.Name);
            if (foundKeyword != null)
            {
                throw new KeywordWithSameNameAlreadyExistsErrorException(keyword.Name);
            }

            base.Save(keyword);
        }

        public KeywordDto[] GetAllDto()
        {
            // Every row is loaded before mapping, so the cost grows with the whole table, and
            // AutoMapper needs a Keyword to KeywordDto map configured.
            return GetAll().Select(Mapper.Map<Keyword, KeywordDto>).ToArray();
        }


        public Keyword GetByName(string name)
        {
            return GetBy(x => x.Name == name);
        }

        public void UpdateName(int id, string name)
        {
            // Renaming a keyword to its current name also throws, because the lookup finds that
            // keyword itself.
            var foundKeyword = GetByName(name);
            if (foundKeyword != null)
            {
                throw new KeywordWithSameNameAlreadyExistsErrorException(name);
            }
            var keyword = GetById(id);
            keyword.Name = name;
            Update(keyword);
        }

        #endregion
    }
}
