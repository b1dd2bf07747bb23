#nullable enable
#pragma warning disable

namespace Genie.Mediator
{
    /// <summary>
    /// Mediator.SourceGenerator provides a one-stop approach to easily handle messages of various types and their correlated responses, as well as pipelines enhancing their behaviour.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Mediator.SourceGenerator", "2.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal sealed class QueryStructHandlerWrapper<TRequest, TResponse>
    where TRequest : struct, global::Mediator.IQuery<TResponse>
    {
        private readonly global::Mediator.MessageHandlerDelegate<TRequest, TResponse> _rootHandler;

        public QueryStructHandlerWrapper(
            global::Mediator.IQueryHandler<TRequest, TResponse> concreteHandler,
            global::System.Collections.Generic.IEnumerable<global::Mediator.IPipelineBehavior<TRequest, TResponse>> pipelineBehaviours
        )
        {
            // this delegate is what finally ends up being called when the pipelines are done
            global::Mediator.MessageHandlerDelegate<TRequest, TResponse> handler = concreteHandler.Handle;
            // iterate the received behaviours, and wrap the handler around
            foreach (var pipeline in global::System.Linq.Enumerable.Reverse(pipelineBehaviours))
            {
                // create copies for delegate closure
                var handlerCopy = handler;
                var pipelineCopy = pipeline;
                handler = (message, cancellationToken) => pipelineCopy.Handle(message, handlerCopy, cancellationToken);
            }

            _rootHandler = handler;
        }

        public global::System.Threading.Tasks.ValueTask<TResponse> Handle(TRequest request, CancellationToken cancellationToken) =>
            _rootHandler(request, cancellationToken);
    }

    /// <summary>
    /// Mediator.SourceGenerator provides a one-stop approach to easily handle messages of various types and their correlated responses, as well as pipelines enhancing their behaviour.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Mediator.SourceGenerator", "2.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal sealed class StreamQueryClassHandlerWrapper<TRequest, TResponse>
    where TRequest : class, global::Mediator.IStreamQuery<TResponse>
    {
        private readonly global::Mediator.StreamHandlerDelegate<TRequest, TResponse> _rootHandler;

        public StreamQueryClassHandlerWrapper(
            global::Mediator.IStreamQueryHandler<TRequest, TResponse> concreteHandler,
            global::System.Collections.Generic.IEnumerable<global::Mediator.IStreamPipelineBehavior<TRequest, TResponse>> pipelineBehaviours
        )
        {
            // this delegate is what finally ends up being called when the pipelines are done
            global::Mediator.StreamHandlerDelegate<TRequest, TResponse> handler = concreteHandler.Handle;
            // iterate the received behaviours, and wrap the handler around
            foreach (var pipeline in global::System.Linq.Enumerable.Reverse(pipelineBehaviours))
            {
                // create copies for delegate closure
                var handlerCopy = handler;
                var pipelineCopy = pipeline;
                handler = (message, cancellationToken) => pipelineCopy.Handle(message, handlerCopy, cancellationToken);
            }

            _rootHandler = handler;
        }

        public global::System.Collections.Generic.IAsyncEnumerable<TResponse> Handle(TRequest request, CancellationToken cancellationToken) =>
            _rootHandler(request, cancellationToken);
    }

    /// <summary>
    /// Mediator.SourceGenerator provides a one-stop approach to easily handle messages of various types and their correlated responses, as well as pipelines enhancing their behaviour.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Mediator.SourceGenerator", "2.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    internal sealed class StreamQueryStructHandlerWrapper<TRequest, TResponse>
    where TRequest : struct, global::Mediator.IStreamQuery<TResponse>
    {
        private readonly global::Mediator.StreamHandlerDelegate<TRequest, TResponse> _rootHandler;

        public StreamQueryStructHandlerWrapper(
            global::Mediator.IStreamQueryHandler<TRequest, TResponse> concreteHandler,
            global::System.Collections.Generic.IEnumerable<global::Mediator.IStreamPipelineBehavior<TRequest, TResponse>> pipelineBehaviours
        )
        {
            // this delegate is what finally ends up being called when the pipelines are done
            global::Mediator.StreamHandlerDelegate<TRequest, TResponse> handler = concreteHandler.Handle;
            // iterate the received behaviours, and wrap the handler around
            foreach (var pipeline in global::System.Linq.Enumerable.Reverse(pipelineBehaviours))
            {
                // create copies for delegate closure
                var handlerCopy = handler;
                var pipelineCopy = pipeline;
                handler = (message, cancellationToken) => pipelineCopy.Handle(message, handlerCopy, cancellationToken);
            }

            _rootHandler = handler;
        }

        public global::System.Collections.Generic.IAsyncEnumerable<TResponse> Handle(TRequest request, CancellationToken cancellationToken) =>
            _rootHandler(request, cancellationToken);
    }

    /// <summary>
    /// Mediator.SourceGenerator provides a one-stop approach to easily handle messages of various types and their correlated responses, as well as pipelines enhancing their behaviour.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Mediator.SourceGenerator", "2.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerStepThroughAttribute]
    public sealed class Mediator : global::Mediator.IMediator
    {
        private readonly global::System.IServiceProvider _sp;

        public Mediator(global::System.IServiceProvider sp)
        {
            _sp = sp;
            _diCache = new DICache(_sp);

            global::System.Func<global::System.Collections.Generic.IEnumerable<object>, int> arrayGetLength = static (services) => ((object[])services).Length;
            global::System.Func<global::System.Collections.Generic.IEnumerable<object>, int> enumerationGetLength = static (services) => services.Count();
            global::System.Collections.Generic.IEnumerable<Microsoft.Extensions.DependencyInjection.MediatorDependencyInjectionExtensions.Dummy> dummyServices = sp.GetServices<Microsoft.Extensions.DependencyInjection.MediatorDependencyInjectionExtensions.Dummy>();
            _getServicesLength = dummyServices.GetType() == typeof(Microsoft.Extensions.DependencyInjection.MediatorDependencyInjectionExtensions.Dummy[]) ? arrayGetLength : enumerationGetLength;
        }

        private readonly struct DICache
        {
            private readonly IServiceProvider _sp;
            public global::Genie.Mediator.RequestClassHandlerWrapper<global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit> Wrapper_For_Genie_Web_Api_Mediator_Commands_RabbitMQCommand
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
                get => _sp.GetRequiredService<global::Genie.Mediator.RequestClassHandlerWrapper<global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>>();
            }
            public DICache(IServiceProvider sp) => _sp = sp;
        }

        private readonly global::System.Func<global::System.Collections.Generic.IEnumerable<object>, int> _getServicesLength;

        private DICache _diCache;

        /// <summary>
        /// Asynchronously send a request to a single handler
        /// </summary>
        public global::System.Threading.Tasks.ValueTask<global::Mediator.Unit> Send(global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand message, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowIfNull(message);
            return _diCache.Wrapper_For_Genie_Web_Api_Mediator_Commands_RabbitMQCommand.Handle((Genie.Web.Api.Mediator.Commands.RabbitMQCommand)message, cancellationToken);
        }

        /// <summary>
        /// Asynchronously send a request to a single handler
        /// </summary>
        public global::System.Threading.Tasks.ValueTask<TResponse> Send<TResponse>(global::Mediator.IRequest<TResponse> request, global::System.Threading.CancellationToken cancellationToken = default)
        {
            if (request is global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand r)
            {
                if (typeof(TResponse) == typeof(global::Mediator.Unit))
                {
                    var result = Send(r, cancellationToken);
                    return global::System.Runtime.CompilerServices.Unsafe.As<global::System.Threading.Tasks.ValueTask<global::Mediator.Unit>, global::System.Threading.Tasks.ValueTask<TResponse>>(ref result);
                }

                return SendAsync(request, cancellationToken);
            }
            ThrowArgumentNullOrInvalidMessage(request);
            return default;
        }

        private async global::System.Threading.Tasks.ValueTask<TResponse> SendAsync<TResponse>(global::Mediator.IRequest<TResponse> request, global::System.Threading.CancellationToken cancellationToken = default)
        {
            if (request is global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand r)
            {
                var response = await Send(r, cancellationToken);
                return global::System.Runtime.CompilerServices.Unsafe.As<global::Mediator.Unit, TResponse>(ref response);
            }
            ThrowArgumentNullOrInvalidMessage(request);
            return default;
        }

        /// <summary>
        /// Asynchronously create a stream of responses for a stream request
        /// </summary>
        public global::System.Collections.Generic.IAsyncEnumerable<TResponse> CreateStream<TResponse>(global::Mediator.IStreamRequest<TResponse> request, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowInvalidMessage(request);
            return default;
        }

        /// <summary>
        /// Asynchronously send a command to a single handler
        /// </summary>
        public global::System.Threading.Tasks.ValueTask<TResponse> Send<TResponse>(global::Mediator.ICommand<TResponse> command, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowInvalidMessage(command);
            return default;
        }

        private async global::System.Threading.Tasks.ValueTask<TResponse> SendAsync<TResponse>(global::Mediator.ICommand<TResponse> command, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowInvalidMessage(command);
            return default;
        }

        /// <summary>
        /// Asynchronously create a stream of responses for a stream command
        /// </summary>
        public global::System.Collections.Generic.IAsyncEnumerable<TResponse> CreateStream<TResponse>(global::Mediator.IStreamCommand<TResponse> command, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowInvalidMessage(command);
            return default;
        }

        /// <summary>
        /// Asynchronously send a query to a single handler
        /// </summary>
        public global::System.Threading.Tasks.ValueTask<TResponse> Send<TResponse>(global::Mediator.IQuery<TResponse> query, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowInvalidMessage(query);
            return default;
        }

        private async ValueTask<TResponse> SendAsync<TResponse>(global::Mediator.IQuery<TResponse> query, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowInvalidMessage(query);
            return default;
        }

        /// <summary>
        /// Asynchronously create a stream from a single handler
        /// </summary>
        public global::System.Collections.Generic.IAsyncEnumerable<TResponse> CreateStream<TResponse>(global::Mediator.IStreamQuery<TResponse> query, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowInvalidMessage(query);
            return default;
        }

        /// <summary>
        /// Asynchronously send a message with an unknown response type to the appropriate handler
        /// </summary>
        public async global::System.Threading.Tasks.ValueTask<object?> Send(object message, global::System.Threading.CancellationToken cancellationToken = default)
        {
            if (message is global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand m)
            {
                return await Send(m, cancellationToken);
            }
            ThrowArgumentNullOrInvalidMessage(message as global::Mediator.IMessage);
            return null;
        }

        /// <summary>
        /// Create a stream of responses for a message with an unknown response type; no stream handler is registered
        /// </summary>
        public global::System.Collections.Generic.IAsyncEnumerable<object?> CreateStream(object message, global::System.Threading.CancellationToken cancellationToken = default)
        {
            ThrowArgumentNullOrInvalidMessage(message as global::Mediator.IMessage);
            return default;
        }

        /// <summary>
        /// Asynchronously publish an untyped notification object to all registered handlers
        /// </summary>
        public global::System.Threading.Tasks.ValueTask Publish(object notification, global::System.Threading.CancellationToken cancellationToken = default)
        {

            return default;
        }

        /// <summary>
        /// Asynchronously publish a notification to all registered handlers
        /// </summary>
        public global::System.Threading.Tasks.ValueTask Publish<TNotification>(TNotification notification, global::System.Threading.CancellationToken cancellationToken = default) where TNotification : global::Mediator.INotification
        {

            return default;
        }

        public static global::Microsoft.Extensions.DependencyInjection.ServiceLifetime ServiceLifetime { get; } = global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient;

        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        private static void ThrowInvalidMessage(object msg) =>
            throw new global::Mediator.MissingMessageHandlerException(msg);

        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        private static void ThrowArgumentNull(string paramName) =>
            throw new global::System.ArgumentNullException(paramName);

        private static void ThrowIfNull<T>(T argument, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute(nameof(argument))] string? paramName = null)
        {
            if (argument is null)
                ThrowArgumentNull(paramName!);
        }

        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        private static void ThrowArgumentNullOrInvalidMessage(object? msg, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute(nameof(msg))] string? paramName = null)
        {
            if (msg is null)
                ThrowArgumentNull(paramName!);
            ThrowInvalidMessage(msg);
        }

        [global::System.Diagnostics.CodeAnalysis.DoesNotReturn]
        private static void ThrowAggregateException(global::System.Collections.Generic.List<global::System.Exception> exceptions) =>
            throw new global::System.AggregateException(exceptions);

        private static void MaybeThrowAggregateException(global::System.Collections.Generic.List<global::System.Exception>? exceptions)
        {
            if (exceptions is not null)
                ThrowAggregateException(exceptions);
        }
    }
}
