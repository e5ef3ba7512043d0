/*
 * Maps a command to its executor: it scans this assembly with reflection for the executor type,
 * then asks the service locator for an instance of that type.
 */
namespace TormeNix.Server.Services.CommandServices.Execution {
    using System;
    using System.Linq;
    using System.Reflection;
    using Core.Transport.Commands.Request;
    using CommonServiceLocator;

    public class ExecutorLocator {
        public static ICommandExecutor Locate(BaseCommand command) {
            var cmdType = command.GetType();

            // First picks the first concrete class whose direct base is CommandExecutor<> closed
            // over exactly the command's runtime type. It throws InvalidOperationException when
            // none matches. A class that derives through an intermediate base is not matched,
            // because only BaseType is checked. If two classes match, the order that GetTypes
            // returns decides.
            Type t = Assembly.GetExecutingAssembly().GetTypes().First(delegate(Type type) {
                                                                          return type.IsClass && type.IsAbstract == false &&
                                                                                 type.BaseType != null &&
                                                                                 type.BaseType.IsGenericType &&
                                                                                 type.BaseType.GetGenericTypeDefinition() ==
                                                                                 typeof (CommandExecutor<>) &&
                                                                                 type.BaseType.GetGenericArguments().
                                                                                     Length == 1 &&
                                                                                 type.BaseType.GetGenericArguments()[
                                                                                     0] == cmdType;
                                                                      });

            return (ICommandExecutor) ServiceLocator.Current.GetInstance(t);
        }
    }
}
