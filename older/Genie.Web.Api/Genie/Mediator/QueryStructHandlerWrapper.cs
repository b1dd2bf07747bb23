using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
namespace Genie.Mediator
{
    [System.CodeDom.Compiler.GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Diagnostics.DebuggerNonUserCode]
    internal sealed partial class QueryStructHandlerWrapper<
        TRequest,
        TResponse
    >
        where TRequest : struct, global::Mediator.IQuery<
    TResponse
>
    {
        public System.Threading.Tasks.ValueTask<TResponse> Handle(
            TRequest request,
            System.Threading.CancellationToken cancellationToken
        )
        {
            var handler = Sp.GetRequiredService<global::Mediator.IQueryHandler<TRequest, TResponse>>();
            return handler.Handle(request, cancellationToken);
        }
    }
}
