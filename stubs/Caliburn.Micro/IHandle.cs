// Stand-in for Caliburn.Micro's IHandle<TMessage> (no registry here serves Caliburn.Micro).
namespace Caliburn.Micro
{
    public interface IHandle<TMessage>
    {
        void Handle(TMessage message);
    }
}
