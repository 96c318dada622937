// Stand-in WebDAV server for WebDAV location aliases: the webdav-server package serving one folder
// on 127.0.0.1. Usage: node webdav.js FOLDER PORT
const { v2: webdav } = require('webdav-server');

const [folder, port] = process.argv.slice(2);
const server = new webdav.WebDAVServer({ hostname: '127.0.0.1', port: Number(port) });
// The package answers a range with 'Content-Range: bytes 0-1/*'; WebDAV servers give the file's length after the
// slash, where the player's HTTP loader reads it.
server.beforeRequest((ctx, next) => {
    if (!ctx.headers.find('Range')) return next();
    ctx.getResource((e, resource) => resource.size(false, (e, size) => {
        const setHeader = ctx.response.setHeader.bind(ctx.response);
        ctx.response.setHeader = (name, value) => setHeader(name, name === 'Content-Range' && !e ? value.replace('/*', `/${size}`) : value);
        next();
    }));
});
server.setFileSystem('/', new webdav.PhysicalFileSystem(folder), () => {
    server.start(() => console.log(`WebDAV listening on 127.0.0.1:${port}`));
});
