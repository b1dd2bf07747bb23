#pragma warning disable CS0162, CS0219
#nullable enable

using System.CodeDom.Compiler;
using System.Diagnostics;
using Genie.Mediator;
using Genie.Web.Api.Mediator.Commands;
using Mediator;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Microsoft.Extensions.DependencyInjection;

[GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
[DebuggerNonUserCode]
[DebuggerStepThrough]
public static class MediatorDependencyInjectionExtensions
{
    public static IServiceCollection AddMediator(this IServiceCollection services) => AddMediator(services, default(global::System.Action<global::Mediator.MediatorOptions>?));

    public static IServiceCollection AddMediator(this IServiceCollection services, global::System.Action<global::Mediator.MediatorOptions>? options)
    {
        var opts = new global::Mediator.MediatorOptions();
            
        options?.Invoke(opts);
        
        bool configurationMismatch = false;

        if (opts.ServiceLifetime != global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient && !configurationMismatch) 
        {
            var configurationErrorMessage = "Invalid configuration detected for Mediator. ";
            configurationErrorMessage += "Generated code for 'Transient' lifetime, but got '" + opts.ServiceLifetime + "' lifetime from options. ";
            configurationErrorMessage += "This means that the source generator hasn't seen the 'AddMediator' method call during compilation. ";
            configurationErrorMessage += "Make sure that the 'AddMediator' method is called from the project that references the Mediator.SourceGenerator package.";
            throw new global::System.Exception(configurationErrorMessage);
        }

        services.Add(new global::Microsoft.Extensions.DependencyInjection.ServiceDescriptor(typeof(global::Genie.Mediator.Mediator), typeof(global::Genie.Mediator.Mediator), global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient));
        services.TryAdd(new global::Microsoft.Extensions.DependencyInjection.ServiceDescriptor(typeof(global::Mediator.IMediator), sp => global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Genie.Mediator.Mediator>(sp), global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient));
        services.TryAdd(new global::Microsoft.Extensions.DependencyInjection.ServiceDescriptor(typeof(global::Mediator.ISender), sp => global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Genie.Mediator.Mediator>(sp), global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient));
        services.TryAdd(new global::Microsoft.Extensions.DependencyInjection.ServiceDescriptor(typeof(global::Mediator.IPublisher), sp => global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Genie.Mediator.Mediator>(sp), global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient));

        services.TryAdd(new global::Microsoft.Extensions.DependencyInjection.ServiceDescriptor(typeof(global::Genie.Web.Api.Mediator.Commands.RabbitMQCommandHandler), typeof(global::Genie.Web.Api.Mediator.Commands.RabbitMQCommandHandler), global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient));
        services.Add(new global::Microsoft.Extensions.DependencyInjection.ServiceDescriptor(typeof(global::Genie.Mediator.RequestClassHandlerWrapper<global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>), sp => new global::Genie.Mediator.RequestClassHandlerWrapper<global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>(global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Genie.Web.Api.Mediator.Commands.RabbitMQCommandHandler>(sp), global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetServices<global::Mediator.IPipelineBehavior<global::Genie.Web.Api.Mediator.Commands.RabbitMQCommand, global::Mediator.Unit>>(sp)), global::Microsoft.Extensions.DependencyInjection.ServiceLifetime.Transient));

        services.AddSingleton<Dummy>();

        return services;
    }

    internal sealed class Dummy
    {
    }
}
