/*
 * Declares the data-access contract for adding a user, returning a User.
 */
using NSpring.Model;

namespace NSpring.IDAL
{
    public interface IUser
    {
        User AddUser(User user);
    }
}
