/*
 * Contract for a service that adds users and produces a message string.
 */
using NSpring.Model;

namespace NSpring.Service
{
    public interface IUserService
    {
        User AddUser(User u);
        string SendMsg();
    }
}
