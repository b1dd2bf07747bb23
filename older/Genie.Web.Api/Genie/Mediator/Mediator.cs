using System;
using System.Diagnostics;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
namespace Genie.Mediator
{
    [System.CodeDom.Compiler.GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed partial class Mediator : global::Mediator.IMediator, global::Mediator.ISender, global::Mediator.IPublisher
    {
        public static ServiceLifetime ServiceLifetime => ServiceLifetime.Singleton;

        // IMessage
        public System.Threading.Tasks.ValueTask<global::Mediator.Unit> Send(
            Genie.Web.Api.Mediator.Commands.RabbitMQCommand message,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            var w = Dc.Wrapper_For_Genie_Web_Api_Mediator_Commands_RabbitMQCommand;
            return w.Handle(message, cancellationToken);
        }

        // IRequest
        public async System.Threading.Tasks.ValueTask<
        TResponse
        > Send<
        TResponse
        >(
            global::Mediator.IRequest<
            TResponse
            > request,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            if (request is Genie.Web.Api.Mediator.Commands.RabbitMQCommand x1)
            {
                var w = Dc.Wrapper_For_Genie_Web_Api_Mediator_Commands_RabbitMQCommand;
                var response = await w.Handle(x1, cancellationToken);
                return Unsafe.As<global::Mediator.Unit, TResponse>(ref response);
            }
            throw new System.InvalidOperationException($"No handler found for {request.GetType()}");
        }

        // IStreamRequest
        public System.Collections.Generic.IAsyncEnumerable<TResponse> CreateStream
            <TResponse>(
            global::Mediator.IStreamRequest<
            TResponse
            > request,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            throw new System.InvalidOperationException($"No handler found for {request.GetType()}");
        }

        // ICommand
        public async System.Threading.Tasks.ValueTask<
        TResponse
        > Send<
        TResponse
        >(
            global::Mediator.ICommand<
            TResponse
            > command,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            throw new System.InvalidOperationException($"No handler found for {command.GetType()}");
        }

        // IStreamCommand
        public System.Collections.Generic.IAsyncEnumerable<TResponse> CreateStream
            <TResponse>(
            global::Mediator.IStreamCommand<
            TResponse
            > command,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            throw new System.InvalidOperationException($"No handler found for {command.GetType()}");
        }

        // IQuery
        public async System.Threading.Tasks.ValueTask<
        TResponse
        > Send<
        TResponse
        >(
            global::Mediator.IQuery<
            TResponse
            > query,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            throw new System.InvalidOperationException($"No handler found for {query.GetType()}");
        }

        // IStreamQuery
        public System.Collections.Generic.IAsyncEnumerable<TResponse> CreateStream
            <TResponse>(
            global::Mediator.IStreamQuery<
            TResponse
            > query,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            throw new System.InvalidOperationException($"No handler found for {query.GetType()}");
        }

        // dynamic
        public async System.Threading.Tasks.ValueTask<object?> Send(
            object message,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            switch (message)
            {
                case Genie.Web.Api.Mediator.Commands.RabbitMQCommand x0:
                {
                    var _ = await Send(x0, cancellationToken);
                    return _;
                }
                default:
                    throw new System.InvalidOperationException($"No handler found for {message.GetType()}");
            }
        }

        // IStreamRequest
        public System.Collections.Generic.IAsyncEnumerable<object?> CreateStream
            (
            object message,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            switch (message)
            {
                default:
                    throw new System.InvalidOperationException($"No handler found for {message.GetType()}");
            }
        }

        public System.Threading.Tasks.ValueTask Publish(
            object notification,
            System.Threading.CancellationToken cancellationToken = default
        )
        {
            switch (notification)
            {
                default:
                    throw new System.InvalidOperationException($"No handler found for {notification.GetType()}");
            }
        }

        public System.Threading.Tasks.ValueTask Publish<TNotification>(
            TNotification notification,
            System.Threading.CancellationToken cancellationToken = default
        ) where TNotification : global::Mediator.INotification
        {
            switch (notification)
            {
                default:
                    throw new System.InvalidOperationException($"No handler found for {notification.GetType()}");
            }
        }

            private readonly struct DICache
            {
                readonly IServiceProvider _sp;

            public RequestClassHandlerWrapper<Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit> Wrapper_For_Genie_Web_Api_Mediator_Commands_RabbitMQCommand
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
                get => _sp.GetRequiredService<global::Genie.Mediator.RequestClassHandlerWrapper<Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>>();
            }

                public DICache(IServiceProvider sp) =>
                    _sp = sp;
            }
        }
}
