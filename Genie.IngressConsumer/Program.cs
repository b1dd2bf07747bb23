/*
 * Runs the single-threaded consumer; its endless Start loop keeps the process alive.
 */
using Genie.IngressConsumer.Services;

await RabbitMQServiceSingleThreaded.Start();
