/*
 * Serializable ServiceResponse subtype that adds no members; only its type sets it apart.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Response
{
    [Serializable]
    public class ServiceFaultResponse : ServiceResponse
    {

    }
}
