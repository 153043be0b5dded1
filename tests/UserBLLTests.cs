/*
 * Checks the text the _Default page writes and that UserBLL.AddUser hands back its argument, null
 * included.
 */
using System.IO;
using System.Web;
using NSpring;
using NSpring.BLL;
using NSpring.Model;
using Xunit;

public class UserBLLTests
{
    [Fact]
    public void PageWritesTheThreeResults()
    {
        StringWriter writer = new StringWriter();
        ((IHttpHandler)new _Default()).ProcessRequest(new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(writer)));
        Assert.Equal("Singleton模式对象只被创建一次<br/>添加用户:成功<br />注入的MsgInfo值是：property<br/>_constructor通过构造函数注入的值：constructor-arg", writer.ToString());
    }

    [Fact]
    public void AddUserHandsBackTheSameUserAndNullForNull()
    {
        UserBLL bll = new UserBLL();
        User user = new User();
        Assert.Same(user, bll.AddUser(user));
        Assert.Null(bll.AddUser(null));
    }
}
