#pragma warning disable CS0162, CS0219
#nullable enable

using System.CodeDom.Compiler;
using System.Diagnostics;
using Mediator;

namespace Genie.Mediator;

[GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
[DebuggerNonUserCode]
[DebuggerStepThrough]
internal sealed class RequestStructHandlerWrapper<TRequest, TResponse>
    where TRequest : struct, IRequest<TResponse>
{
    private readonly MessageHandlerDelegate<TRequest, TResponse> _rootHandler;

    public RequestStructHandlerWrapper(IRequestHandler<TRequest, TResponse> concreteHandler, global::System.Collections.Generic.IEnumerable<IPipelineBehavior<TRequest, TResponse>> pipelineBehaviours)
    {
        var rootHandler = new MessageHandlerDelegate<TRequest, TResponse>(concreteHandler.Handle);

        foreach (var pipeline in global::System.Linq.Enumerable.Reverse(pipelineBehaviours))
        {
            var handlerCopy = rootHandler;
            var pipelineCopy = pipeline;
            rootHandler = (message, cancellationToken) =>
                pipelineCopy.Handle(message, handlerCopy, cancellationToken);
        }

        _rootHandler = rootHandler;
    }

    public global::System.Threading.Tasks.ValueTask<TResponse> Handle(TRequest request, global::System.Threading.CancellationToken cancellationToken)
        => this._rootHandler(request, cancellationToken); 
}
