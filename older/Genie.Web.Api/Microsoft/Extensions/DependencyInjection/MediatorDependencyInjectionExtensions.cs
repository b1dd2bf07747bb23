namespace Microsoft.Extensions.DependencyInjection;

using System;
using Mediator;

[System.CodeDom.Compiler.GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
[System.Diagnostics.DebuggerNonUserCode]
[System.Diagnostics.DebuggerStepThrough]
public static class MediatorDependencyInjectionExtensions
{
    public static IServiceCollection AddMediator(this IServiceCollection services)
    {
        return services.AddMediator(_ => { });
    }

    public static IServiceCollection AddMediator(this IServiceCollection services, Action<MediatorOptions> options)
    {
        var opts = new MediatorOptions();
        options(opts);

        services.Add(new ServiceDescriptor(typeof(global::Genie.Mediator.Mediator), typeof(global::Genie.Mediator.Mediator), opts.ServiceLifetime));
        services.Add(new ServiceDescriptor(typeof(global::Mediator.IMediator), sp => sp.GetRequiredService<global::Genie.Mediator.Mediator>(), opts.ServiceLifetime));
        services.Add(new ServiceDescriptor(typeof(global::Mediator.ISender), sp => sp.GetRequiredService<global::Genie.Mediator.Mediator>(), opts.ServiceLifetime));
        services.Add(new ServiceDescriptor(typeof(global::Mediator.IPublisher), sp => sp.GetRequiredService<global::Genie.Mediator.Mediator>(), opts.ServiceLifetime));
        services.Add(new ServiceDescriptor(typeof(Genie.Mediator.RequestClassHandlerWrapper<Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>), typeof(Genie.Mediator.RequestClassHandlerWrapper<Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>), ServiceLifetime.Singleton));
        services.Add(new ServiceDescriptor(typeof(global::Mediator.IRequestHandler<Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>), typeof(Genie.Web.Api.Mediator.Commands.RabbitMQCommandHandler), ServiceLifetime.Transient));
        return services;
    }
}
