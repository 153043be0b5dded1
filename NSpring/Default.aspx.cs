/*
 * On each load, builds a user BLL, adds a fixed demo user, then writes the Singleton result, add
 * outcome and SendMsg text directly to the response.
 */
using System;

namespace NSpring
{
    public class _Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// 页面加载
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //加载用户bll
            BLL.UserBLL u = new BLL.UserBLL();
            //增加一个用户
            Model.User added = u.AddUser(new Model.User { UserName = "demo", Sex = "男", Password = "123", });
            Response.Write(u.Singleton() + "<br/>");
            // A null return from AddUser counts as failure.
            Response.Write("添加用户:" + (added != null ? "成功" : "失败") + "<br />");
            Response.Write(u.SendMsg());
            // Ending here keeps the page markup from rendering after the written lines.
            Response.End();
        }
    }
}
