/*
 * Implements IUser with no storage: AddUser returns its argument, null for null, and SendMsg
 * echoes its string.
 */
using NSpring.Model;
using NSpring.IDAL;

namespace NSpring.DAL
{
    public class UserDAO : IUser
    {
        public User AddUser(User user)
        {
            if (user == null) { return null; }

            return user;
        }

        public string SendMsg(string s)
        {
            return s;
        }
    }
}
