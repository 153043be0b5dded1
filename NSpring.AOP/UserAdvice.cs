/*
 * Intercepts method calls, reads the called method's name, then runs the call and returns its
 * result unchanged.
 */
using AopAlliance.Intercept;

namespace NSpring.AOP
{
    public class UserAdvice : IMethodInterceptor
    {
         #region IInterceptor 成员

        public object Invoke(IMethodInvocation invocation)
        {
            // 可以得到目标类、目标方法及参数信息
            string method = invocation.Method.Name;
            // Skipping Proceed would stop the target method from running.
            return invocation.Proceed();
        }

        #endregion
    }
}
