/*
 * Error for a duplicate keyword name; the message quotes the name, e.g. shoes gives "Keyword with
 * name 'shoes' already exists."
 */
namespace TormeNix.Core.Domain.Exceptions.ErrorExceptions.Keywords
{
    public class KeywordWithSameNameAlreadyExistsErrorException : CoreErrorException
    {
        public KeywordWithSameNameAlreadyExistsErrorException(string keywordName)
            : base(string.Format("Keyword with name '{0}' already exists.", keywordName))
        {
        }
    }
}
