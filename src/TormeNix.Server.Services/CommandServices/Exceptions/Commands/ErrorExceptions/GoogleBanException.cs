/*
 * Carries no data or message of its own; only its type distinguishes it.
 */
namespace TormeNix.Server.Services.CommandServices.Exceptions.Commands.ErrorExceptions {
    using System;

    public class GoogleBanException : Exception {
    }
}
