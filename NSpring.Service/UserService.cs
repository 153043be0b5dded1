/*
 * Implements the user service by passing AddUser to an assigned IUser, and builds SendMsg's text
 * from a value set through a property and one given to the constructor.
 */
using NSpring.IDAL;
using NSpring.Model;
namespace NSpring.Service
{
    public class UserService:IUserService
    {
        private IUser _user;
        private string _msg;
        private string _constructor;
        public UserService(string constructor)
        {
            _constructor = constructor;
        }
        public IUser User
        {
            get { return _user; }
            set { _user = value; }
        }
        public string MsgInfo
        {
            get { return _msg; }
            set { _msg = value; }
        }
        public User AddUser(User u)
        {
            // User must be assigned before this is called; if it is null, a NullReferenceException
            // is thrown.
            return User.AddUser(u);
        }

        public string SendMsg()
        {
            // If MsgInfo or _constructor is null, it adds empty text to the result.
            return "注入的MsgInfo值是：" + MsgInfo + "<br/>_constructor通过构造函数注入的值：" + _constructor;
        }
    }
}
